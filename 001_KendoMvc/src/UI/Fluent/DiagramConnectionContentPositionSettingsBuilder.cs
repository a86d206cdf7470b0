namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the content position.
    /// </summary>
    public class DiagramConnectionContentPositionSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// Position settings are written in place on this object, which the parent settings own.
        /// </summary>
        private readonly DiagramConnectionContentPositionSettings<TShapeModel, TConnectionModel> container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionContentPositionSettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionContentPositionSettings<TShapeModel, TConnectionModel>" /> settings object.</param>
        public DiagramConnectionContentPositionSettingsBuilder(DiagramConnectionContentPositionSettings<TShapeModel, TConnectionModel> settings)
        {
            // Kept by reference, not copied, so changes reach the parent settings directly.
            container = settings;
        }

        /// <summary>
        /// Sets the vertical alignment of the label inside the connection.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentPositionSettingsBuilder<TShapeModel, TConnectionModel> Vertical(DiagramConnectionPositionVertical value)
        {
            // Vertical and horizontal are independent; setting one leaves the other unchanged.
            container.Vertical = value;
            return this;
        }

        /// <summary>
        /// Sets the horizontal position of the label inside the connection.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionContentPositionSettingsBuilder<TShapeModel, TConnectionModel> Horizontal(DiagramConnectionPositionHorizontal value)
        {
            // A repeated call keeps only the last horizontal value.
            container.Horizontal = value;
            return this;
        }
    }
}
