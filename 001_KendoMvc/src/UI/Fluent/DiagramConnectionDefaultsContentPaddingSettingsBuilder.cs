namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the DiagramConnectionDefaultsContentPadding.
    /// </summary>
    public class DiagramConnectionDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// Each side is a separate property; setting one leaves the others as they were.
        /// </summary>
        private readonly DiagramConnectionDefaultsContentPaddingSettings container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionDefaultsContentPaddingSettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionDefaultsContentPaddingSettings" /> settings object.</param>
        public DiagramConnectionDefaultsContentPaddingSettingsBuilder(DiagramConnectionDefaultsContentPaddingSettings settings)
        {
            // Kept by reference; the setters write into the padding object owned by the content
            // defaults.
            container = settings;
        }

        /// <summary>
        /// Sets the height of the padding applied to the top side of the Content.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Top(double value)
        {
            // No range check: negative values are stored as given.
            container.Top = value;
            return this;
        }

        /// <summary>
        /// Sets the height of the padding applied to the right side of the Content.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Right(double value)
        {
            // Only the right side changes; a repeated call overwrites it.
            container.Right = value;
            return this;
        }

        /// <summary>
        /// Sets the height of the padding applied to the bottom side of the content.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Bottom(double value)
        {
            // Only the bottom side changes; the other sides keep their values.
            container.Bottom = value;
            return this;
        }

        /// <summary>
        /// Sets the height of the padding applied to the left side of the content.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentPaddingSettingsBuilder<TShapeModel, TConnectionModel> Left(double value)
        {
            // Only the left side changes; the last call wins.
            container.Left = value;
            return this;
        }
    }
}
