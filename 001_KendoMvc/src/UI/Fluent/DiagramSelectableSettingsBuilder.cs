/*
 * Fluent builder for selection options. Key and Multiple write scalars into the selectable
 * settings. Fill wraps the nested Fill object in a fill builder and runs the caller's lambda on it
 * immediately. All writes go to the settings object passed to the constructor.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the selection options of the diagram.
    /// </summary>
    public class DiagramSelectableSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Selectable settings, held by reference.
        /// </summary>
        private readonly DiagramSelectableSettings<TShapeModel, TConnectionModel> container;

        public DiagramSelectableSettingsBuilder(DiagramSelectableSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramSelectableSettingsBuilder<TShapeModel, TConnectionModel> Key(DiagramSelectableKey value)
        {
            // Enum-typed, so only DiagramSelectableKey members, or values cast to it, reach the
            // settings.
            container.Key = value;
            return this;
        }

        public DiagramSelectableSettingsBuilder<TShapeModel, TConnectionModel> Multiple(bool value)
        {
            container.Multiple = value;
            return this;
        }

        public DiagramSelectableSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramSelectableFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The lambda edits container.Fill in place; repeated calls act on the same object.
            configurator(new DiagramSelectableFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }
    }
}
