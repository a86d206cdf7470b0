namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the ContentPadding.
    /// </summary>
    public class DiagramConnectionContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// Each side is a separate property, so setting one side leaves the other three as they
        /// were.
        /// </summary>
        private readonly DiagramConnectionContentPaddingSettings<TShapeModel, TConnectionModel> container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionContentPaddingSettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionContentPaddingSettings<TShapeModel, TConnectionModel>" /> settings object.</param>
        public DiagramConnectionContentPaddingSettingsBuilder(DiagramConnectionContentPaddingSettings<TShapeModel, TConnectionModel> settings)
        {
            // Kept by reference; every setter below changes the caller's padding object directly.
            container = settings;
        }

        /// <summary>
        /// Sets the height of the padding applied to the top side of the Content.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Top(double value)
        {
            // No range check: negative or zero padding is stored as given.
            container.Top = value;
            return this;
        }

        /// <summary>
        /// Sets the height of the padding applied to the right side of the Content.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Right(double value)
        {
            // Only the right side changes; a repeated call keeps the last value.
            container.Right = value;
            return this;
        }

        /// <summary>
        /// Sets the height of the padding applied to the bottom side of the content.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Bottom(double value)
        {
            // Only the bottom side changes; the other sides keep their values.
            container.Bottom = value;
            return this;
        }

        /// <summary>
        /// Sets the height of the padding applied to the left side of the content.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Left(double value)
        {
            // Only the left side changes; a repeated call overwrites the earlier value.
            container.Left = value;
            return this;
        }
    }
}
