/*
 * Fills the editing part of the connection defaults in place. Flags go straight onto the settings
 * object, tools go into its Tools list through a factory, and points are reached either as a
 * single flag or through a nested builder. Every method returns this builder, so calls chain.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the editing options every connection starts from: drag, remove, edit tools and
    /// editable points.
    /// </summary>
    public class DiagramConnectionDefaultsEditableSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsEditableSettings container;

        public DiagramConnectionDefaultsEditableSettingsBuilder(DiagramConnectionDefaultsEditableSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Setting the flag twice keeps only the last value.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsBuilder<TShapeModel, TConnectionModel> Drag(bool value)
        {
            container.Drag = value;
            return this;
        }

        public DiagramConnectionDefaultsEditableSettingsBuilder<TShapeModel, TConnectionModel> Remove(bool value)
        {
            container.Remove = value;
            return this;
        }

        /// <summary>
        /// The factory wraps container.Tools itself, so each tool the configurator adds is appended
        /// to that list in call order. Calling Tools again appends more tools rather than starting
        /// over.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsBuilder<TShapeModel, TConnectionModel> Tools(Action<DiagramConnectionDefaultsEditableSettingsToolFactory<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsEditableSettingsToolFactory<TShapeModel, TConnectionModel>(container.Tools));
            return this;
        }

        /// <summary>
        /// Points(false) writes "points": false.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsBuilder<TShapeModel, TConnectionModel> Points(bool enabled)
        {
            container.Points.Enabled = enabled;
            return this;
        }

        /// <summary>
        /// Enabled is set to true before the configurator runs, so configuring points also turns
        /// them on. A later Points(false) turns them off again but keeps what the configurator set.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsBuilder<TShapeModel, TConnectionModel> Points(Action<DiagramConnectionDefaultsEditablePointsSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            container.Points.Enabled = true;
            configurator(new DiagramConnectionDefaultsEditablePointsSettingsBuilder<TShapeModel, TConnectionModel>(container.Points));
            return this;
        }
    }
}
