/*
 * Sets the X and Y coordinates of the start cap anchor by writing each value directly into the
 * wrapped settings object. The start-cap builder creates this builder around its Anchor settings
 * and hands it to the caller's delegate.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionDefaultsStartCapAnchorSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsStartCapAnchorSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionDefaultsStartCapAnchorSettingsBuilder(DiagramConnectionDefaultsStartCapAnchorSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsStartCapAnchorSettingsBuilder<TShapeModel, TConnectionModel> X(double value)
        {
            // A later call replaces an earlier X, so the last value wins.
            container.X = value;
            return this;
        }

        public DiagramConnectionDefaultsStartCapAnchorSettingsBuilder<TShapeModel, TConnectionModel> Y(double value)
        {
            container.Y = value;
            return this;
        }
    }
}
