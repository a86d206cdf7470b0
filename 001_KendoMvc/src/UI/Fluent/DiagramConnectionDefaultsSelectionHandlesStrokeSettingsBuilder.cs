/*
 * Writes one stroke color into the selection handles' stroke settings and returns the builder so
 * calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default stroke of the handles of a selected connection.
    /// </summary>
    public class DiagramConnectionDefaultsSelectionHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// This is shared with the handles settings whose Stroke(Action) created this builder, so
        /// the color is written straight into that builder's container.Stroke.
        /// </summary>
        private readonly DiagramConnectionDefaultsSelectionHandlesStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsSelectionHandlesStrokeSettingsBuilder(DiagramConnectionDefaultsSelectionHandlesStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsSelectionHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
    }
}
