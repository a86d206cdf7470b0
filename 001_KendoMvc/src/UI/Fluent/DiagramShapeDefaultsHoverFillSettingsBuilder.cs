/*
 * Writes the color and opacity used to fill shapes under the pointer into a
 * DiagramShapeDefaultsHoverFillSettings held by reference, and returns this builder from each
 * setter.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default fill of a shape under the pointer.
    /// </summary>
    public class DiagramShapeDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramShapeDefaultsHoverFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramShapeDefaultsHoverFillSettingsBuilder(DiagramShapeDefaultsHoverFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramShapeDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Opacity is a double stored as given; values outside zero to one are not clamped or
        /// rejected here.
        /// </summary>
        public DiagramShapeDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}
