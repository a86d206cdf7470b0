/*
 * Gives access to the handles of a selected connection through a nested builder and keeps no
 * values of its own.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default look of a selected connection.
    /// </summary>
    public class DiagramConnectionDefaultsSelectionSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsSelectionSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsSelectionSettingsBuilder(DiagramConnectionDefaultsSelectionSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsSelectionSettingsBuilder<TShapeModel, TConnectionModel> Handles(Action<DiagramConnectionDefaultsSelectionHandlesSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The configurator runs immediately with a builder over container.Handles. Repeated
            // calls edit the same handles object, so later settings overwrite only the properties
            // they touch.
            configurator(new DiagramConnectionDefaultsSelectionHandlesSettingsBuilder<TShapeModel, TConnectionModel>(container.Handles));
            return this;
        }
    }
}
