/*
 * Writes the stroke of the default end cap into the settings object passed in. Color and width are
 * plain values, while dash type, line cap and line join take the Diagram enum types. Each setter
 * returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default stroke of the cap at a connection's end.
    /// </summary>
    public class DiagramConnectionDefaultsEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// DiagramConnectionDefaultsEndCapSettingsBuilder.Stroke(Action) passes its
        /// container.Stroke here, so writes land in that object.
        /// </summary>
        private readonly DiagramConnectionDefaultsEndCapStrokeSettings container;

        public DiagramConnectionDefaultsEndCapStrokeSettingsBuilder(DiagramConnectionDefaultsEndCapStrokeSettings settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramConnectionDefaultsEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }

        public DiagramConnectionDefaultsEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // The width is stored as given; zero or negative widths are not rejected here.
            container.Width = value;
            return this;
        }

        public DiagramConnectionDefaultsEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> LineCap(DiagramStrokeLineCap value)
        {
            container.LineCap = value;
            return this;
        }

        public DiagramConnectionDefaultsEndCapStrokeSettingsBuilder<TShapeModel, TConnectionModel> LineJoin(DiagramStrokeLineJoin value)
        {
            container.LineJoin = value;
            return this;
        }
    }
}
