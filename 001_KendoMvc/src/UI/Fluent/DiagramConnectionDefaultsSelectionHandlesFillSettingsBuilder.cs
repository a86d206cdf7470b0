/*
 * Writes one color into the selection handles' fill settings passed in and returns the builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default fill of the handles of a selected connection.
    /// </summary>
    public class DiagramConnectionDefaultsSelectionHandlesFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// DiagramConnectionDefaultsSelectionHandlesSettingsBuilder.Fill(Action) passes its
        /// container.Fill here, so the color lands in that object.
        /// </summary>
        private readonly DiagramConnectionDefaultsSelectionHandlesFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsSelectionHandlesFillSettingsBuilder(DiagramConnectionDefaultsSelectionHandlesFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsSelectionHandlesFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
    }
}
