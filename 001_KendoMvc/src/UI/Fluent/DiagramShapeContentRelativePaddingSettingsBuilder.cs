/*
 * Sets the top, right, bottom and left relative padding of a shape's content, writing each value
 * straight into the settings object passed to the constructor and returning the builder for
 * chaining. Values are stored as given, including zero or negative ones, since nothing here checks
 * them.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The only reference this builder keeps to the settings; a second call for the same side
        /// replaces the first value.
        /// </summary>
        private readonly DiagramShapeContentRelativePaddingSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeContentRelativePaddingSettingsBuilder(DiagramShapeContentRelativePaddingSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> Top(double value)
        {
            container.Top = value;
            return this;
        }
        public DiagramShapeContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> Right(double value)
        {
            container.Right = value;
            return this;
        }
        public DiagramShapeContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> Bottom(double value)
        {
            container.Bottom = value;
            return this;
        }
        public DiagramShapeContentRelativePaddingSettingsBuilder<TShapeModel, TConnectionModel> Left(double value)
        {
            container.Left = value;
            return this;
        }
    }
}
