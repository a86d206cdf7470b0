/*
 * Sets the top, right, bottom and left padding of content in default shapes, each by one
 * assignment to the settings object given at construction. Every setter returns the builder, so
 * Top(4).Bottom(4) sets two sides and leaves the other two as the settings object already had
 * them.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Shared with the caller; a side that is set twice keeps the last value.
        /// </summary>
        private readonly DiagramShapeDefaultsContentPaddingSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsContentPaddingSettingsBuilder(DiagramShapeDefaultsContentPaddingSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Top(double value)
        {
            container.Top = value;
            return this;
        }
        public DiagramShapeDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Right(double value)
        {
            container.Right = value;
            return this;
        }
        public DiagramShapeDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Bottom(double value)
        {
            container.Bottom = value;
            return this;
        }
        public DiagramShapeDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Left(double value)
        {
            container.Left = value;
            return this;
        }
    }
}
