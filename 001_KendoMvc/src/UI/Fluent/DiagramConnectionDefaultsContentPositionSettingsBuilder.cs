namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the position.
    /// </summary>
    public class DiagramConnectionDefaultsContentPositionSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// Position defaults are written in place; this builder keeps no copy.
        /// </summary>
        private readonly DiagramConnectionDefaultsContentPositionSettings container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionDefaultsContentPositionSettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionDefaultsContentPositionSettings" /> settings object.</param>
        public DiagramConnectionDefaultsContentPositionSettingsBuilder(DiagramConnectionDefaultsContentPositionSettings settings)
        {
            // Kept by reference, so later changes reach the owning content defaults.
            container = settings;
        }

        /// <summary>
        /// Sets the vertical alignment of the label inside the connection.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentPositionSettingsBuilder<TShapeModel, TConnectionModel> Vertical(DiagramConnectionPositionVertical value)
        {
            // Independent of Horizontal; each call replaces only the vertical value.
            container.Vertical = value;
            return this;
        }

        /// <summary>
        /// Sets the horizontal position of the label inside the connection.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsContentPositionSettingsBuilder<TShapeModel, TConnectionModel> Horizontal(DiagramConnectionPositionHorizontal value)
        {
            // The last call wins when horizontal is set more than once.
            container.Horizontal = value;
            return this;
        }
    }
}
