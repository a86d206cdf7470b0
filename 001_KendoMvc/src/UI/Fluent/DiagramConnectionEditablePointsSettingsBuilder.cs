/*
 * Configures editable connection points. The snap value is set directly, and vertex and midpoint
 * handles are configured through child builders created around container.Vertex and
 * container.Midpoint and passed to caller delegates. Each child writes into the same settings
 * object, so all changes accumulate in one place. This builder never sets Points.Enabled;
 * DiagramConnectionEditableSettingsBuilder.Points(Action) switches it on before creating this
 * builder.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditablePointsSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEditablePointsSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEditablePointsSettingsBuilder(DiagramConnectionEditablePointsSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEditablePointsSettingsBuilder<TShapeModel, TConnectionModel> Snap(double value)
        {
            container.Snap = value;
            return this;
        }

        public DiagramConnectionEditablePointsSettingsBuilder<TShapeModel, TConnectionModel> Vertex(Action<DiagramConnectionEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel>(container.Vertex));
            return this;
        }

        public DiagramConnectionEditablePointsSettingsBuilder<TShapeModel, TConnectionModel> Midpoint(Action<DiagramConnectionEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel>(container.Midpoint));
            return this;
        }
    }
}
