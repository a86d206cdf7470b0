/*
 * Configures vertex handles of editable connection points in the same way as the midpoint builder.
 * The radius is assigned directly, and fill and stroke are configured by child builders that wrap
 * container.Fill and container.Stroke and are handed to caller delegates. All writes go to the one
 * settings object passed in, so the caller sees them once each delegate returns.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEditablePointsVertexSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEditablePointsVertexSettingsBuilder(DiagramConnectionEditablePointsVertexSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramConnectionEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The delegate runs synchronously and once. A null delegate throws
            // NullReferenceException at this call.
            configurator(new DiagramConnectionEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramConnectionEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }

        public DiagramConnectionEditablePointsVertexSettingsBuilder<TShapeModel, TConnectionModel> Radius(double value)
        {
            container.Radius = value;
            return this;
        }
    }
}
