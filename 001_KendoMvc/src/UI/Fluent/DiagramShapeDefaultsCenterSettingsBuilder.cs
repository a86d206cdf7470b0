/*
 * Sets the X and Y of the default shape center by writing each value into the settings object
 * given at construction. Both setters return the builder, so X(0).Y(0) sets both in one chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsCenterSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramShapeDefaultsCenterSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsCenterSettingsBuilder(DiagramShapeDefaultsCenterSettings<TShapeModel, TConnectionModel> settings)
        {
            // Keeps the caller's object itself, so the writes land there.
            container = settings;
        }
        public DiagramShapeDefaultsCenterSettingsBuilder<TShapeModel, TConnectionModel> X(double value)
        {
            container.X = value;
            return this;
        }
        public DiagramShapeDefaultsCenterSettingsBuilder<TShapeModel, TConnectionModel> Y(double value)
        {
            container.Y = value;
            return this;
        }
    }
}
