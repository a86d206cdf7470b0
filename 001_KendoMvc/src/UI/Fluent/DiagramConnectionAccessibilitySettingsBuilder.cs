namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the AccessibilitySettings.
    /// </summary>
    public class DiagramConnectionAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
         where TShapeModel : class
         where TConnectionModel : class
    {
        /// <summary>
        /// The builder holds no state of its own: every call writes straight into this settings
        /// object, so the caller that owns it sees each change at once.
        /// </summary>
        private readonly DiagramConnectionAccessibilitySettings<TShapeModel, TConnectionModel> container;

        /// <summary>
        /// Instantiates new instance of the <see cref="DiagramConnectionAccessibilitySettingsBuilder" /> class using the specified settings.
        /// </summary>
        /// <param name="settings">The <see cref="DiagramConnectionAccessibilitySettings<TShapeModel, TConnectionModel>" /> settings object.</param>
        public DiagramConnectionAccessibilitySettingsBuilder(DiagramConnectionAccessibilitySettings<TShapeModel, TConnectionModel> settings)
        {
            // The settings object is kept by reference, not copied; builders made over the same
            // object share and overwrite each other's values.
            container = settings;
        }

        /// <summary>
        /// Sets the role of the element.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> Role(string value)
        {
            // Each setter replaces the previous value, so calling it twice keeps only the last
            // one; null is stored as given.
            container.Role = value;
            // Returning this lets calls be chained; the chain ends when the caller stops, with
            // nothing to commit.
            return this;
        }

        /// <summary>
        /// Sets the description of the element.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaRoleDescription(string value)
        {
            // Stored as given, with no check; an empty or null string is kept unchanged.
            container.AriaRoleDescription = value;
            return this;
        }

        /// <summary>
        /// Sets the aria-label of the connection for assistive technologies.
        /// </summary>
        /// <param name="value">The value which will be set to the property.</param>
        public DiagramConnectionAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaLabel(string value)
        {
            // Like the other setters, this overwrites any earlier label on the same settings
            // object.
            container.AriaLabel = value;
            return this;
        }
    }
}
