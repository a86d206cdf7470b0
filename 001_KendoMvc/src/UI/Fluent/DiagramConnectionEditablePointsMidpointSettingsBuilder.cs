/*
 * Configures midpoint handles of editable connection points. The radius is set directly, while
 * fill and stroke each get a child builder that wraps the matching part of the same settings
 * object and is passed to a caller delegate. Because the children write through to that object, a
 * fill or stroke delegate that does nothing leaves those settings as they were.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEditablePointsMidpointSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEditablePointsMidpointSettingsBuilder(DiagramConnectionEditablePointsMidpointSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramConnectionEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramConnectionEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramConnectionEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }

        public DiagramConnectionEditablePointsMidpointSettingsBuilder<TShapeModel, TConnectionModel> Radius(double value)
        {
            // Repeated calls overwrite the radius, and zero or negative values are not checked
            // here.
            container.Radius = value;
            return this;
        }
    }
}
