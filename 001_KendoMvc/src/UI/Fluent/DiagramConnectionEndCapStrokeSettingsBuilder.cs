/*
 * Fluent builder that sets the stroke of a connection end cap. Each method assigns one property of
 * the DiagramConnectionEndCapStrokeSettings object given to the constructor and returns this for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEndCapStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEndCapStrokeSettingsBuilder(DiagramConnectionEndCapStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;

            return this;
        }

        /// <summary>
        /// LineCap, LineJoin and DashType take enum values, so only members of those enums can be
        /// passed, while Color accepts any string.
        /// </summary>
        public DiagramConnectionEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> LineCap(DiagramStrokeLineCap value)
        {
            container.LineCap = value;

            return this;
        }

        public DiagramConnectionEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> LineJoin(DiagramStrokeLineJoin value)
        {
            container.LineJoin = value;

            return this;
        }

        public DiagramConnectionEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;

            return this;
        }

        /// <summary>
        /// Width is stored as given, with no range check here.
        /// </summary>
        public DiagramConnectionEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;

            return this;
        }
    }
}
