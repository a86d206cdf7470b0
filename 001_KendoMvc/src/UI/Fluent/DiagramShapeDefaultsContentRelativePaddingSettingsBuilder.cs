/*
 * Sets the four relative padding sides of content in default shapes, writing each double as given
 * into the settings object handed to the constructor. Each setter returns the builder so the calls
 * chain. Nothing here checks the range, so zero, negative or fractional values are all stored
 * unchanged.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The caller's own settings object. Writes land there at once, and a side that is set
        /// again is overwritten.
        /// </summary>
        private readonly DiagramShapeDefaultsContentRelativePaddingSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsContentRelativePaddingSettingsBuilder(DiagramShapeDefaultsContentRelativePaddingSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> Top(double value)
        {
            container.Top = value;
            return this;
        }
        public DiagramShapeDefaultsContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> Right(double value)
        {
            container.Right = value;
            return this;
        }
        public DiagramShapeDefaultsContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> Bottom(double value)
        {
            container.Bottom = value;
            return this;
        }
        public DiagramShapeDefaultsContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> Left(double value)
        {
            container.Left = value;
            return this;
        }
    }
}
