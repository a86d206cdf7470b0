/*
 * Sets the four sides of the padding around a shape's content by assigning each value to the
 * settings object given to the constructor. Each setter returns the builder so calls chain, for
 * example Top(5).Left(10). Sides that are not set keep whatever the settings object already holds.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Held by reference, so the code that created the settings sees each change without any
        /// extra step.
        /// </summary>
        private readonly DiagramShapeContentPaddingSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeContentPaddingSettingsBuilder(DiagramShapeContentPaddingSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Top(double value)
        {
            container.Top = value;
            return this;
        }
        public DiagramShapeContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Right(double value)
        {
            container.Right = value;
            return this;
        }
        public DiagramShapeContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Bottom(double value)
        {
            container.Bottom = value;
            return this;
        }
        public DiagramShapeContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Left(double value)
        {
            container.Left = value;
            return this;
        }
    }
}
