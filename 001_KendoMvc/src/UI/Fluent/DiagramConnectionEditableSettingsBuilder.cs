/*
 * Configures editing of diagram connections. Drag and remove flags are set directly, and tools are
 * added through a tool factory wrapped around container.Tools. Editable points are either switched
 * on or off, or configured in detail through a child builder. Every call writes into the settings
 * object passed to the constructor.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditableSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEditableSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEditableSettingsBuilder(DiagramConnectionEditableSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEditableSettingsBuilder<TShapeModel, TConnectionModel> Tools(Action<DiagramConnectionEditableSettingsToolFactory<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionEditableSettingsToolFactory<TShapeModel, TConnectionModel>(container.Tools));
            return this;
        }

        public DiagramConnectionEditableSettingsBuilder<TShapeModel, TConnectionModel> Drag(bool value)
        {
            container.Drag = value;
            return this;
        }

        public DiagramConnectionEditableSettingsBuilder<TShapeModel, TConnectionModel> Remove(bool value)
        {
            container.Remove = value;
            return this;
        }

        /// <summary>
        /// Only flips Points.Enabled and keeps the other points settings. Calling Points(false)
        /// after a configuring call therefore disables the points but keeps what was set.
        /// </summary>
        public DiagramConnectionEditableSettingsBuilder<TShapeModel, TConnectionModel> Points(bool enabled)
        {
            container.Points.Enabled = enabled;
            return this;
        }

        public DiagramConnectionEditableSettingsBuilder<TShapeModel, TConnectionModel> Points(Action<DiagramConnectionEditablePointsSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Enabled is forced to true before the delegate runs, so configuring points also
            // switches them on. A later Points(false) still wins.
            container.Points.Enabled = true;
            configurator(new DiagramConnectionEditablePointsSettingsBuilder<TShapeModel, TConnectionModel>(container.Points));
            return this;
        }
    }
}
