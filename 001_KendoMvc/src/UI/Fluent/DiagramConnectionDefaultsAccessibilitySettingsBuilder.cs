namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the AccessibilitySettings.
    /// </summary>
    public class DiagramConnectionDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// The defaults builder writes straight into this object; nothing is copied or committed
        /// later.
        /// </summary>
        private readonly DiagramConnectionDefaultsAccessibilitySettings<TShapeModel, TConnectionModel> container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionDefaultsAccessibilitySettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionDefaultsAccessibilitySettings<TShapeModel, TConnectionModel>" /> settings object.</param>
        public DiagramConnectionDefaultsAccessibilitySettingsBuilder(DiagramConnectionDefaultsAccessibilitySettings<TShapeModel, TConnectionModel> settings)
        {
            // Kept by reference, so builders over the same defaults object overwrite each other.
            container = settings;
        }

        /// <summary>
        /// Sets the role of the element.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> Role(string value)
        {
            // Stored as given; a later call replaces the earlier role.
            container.Role = value;
            return this;
        }

        /// <summary>
        /// Sets the description of the element.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaRoleDescription(string value)
        {
            // No check on the value; null or empty strings are stored unchanged.
            container.AriaRoleDescription = value;
            return this;
        }

        /// <summary>
        /// Sets the aria-label of the connection for assistive technologies.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaLabel(string value)
        {
            // Overwrites any earlier label on these defaults.
            container.AriaLabel = value;
            return this;
        }
    }
}
