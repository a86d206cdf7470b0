/*
 * Sets the role, ARIA role description and ARIA label of a diagram by writing each value into the
 * accessibility settings object passed to the constructor. Each setter returns the builder for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the accessibility text of the diagram element.
    /// </summary>
    public class DiagramAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// This is the diagram's own settings object, given by DiagramBuilder.Accessibility, so
        /// setters change the diagram directly.
        /// </summary>
        private readonly DiagramAccessibilitySettings<TShapeModel, TConnectionModel> container;

        public DiagramAccessibilitySettingsBuilder(DiagramAccessibilitySettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> Role(string value)
        {
            container.Role = value;
            return this;
        }

        public DiagramAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaRoleDescription(string value)
        {
            container.AriaRoleDescription = value;
            return this;
        }

        public DiagramAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaLabel(string value)
        {
            container.AriaLabel = value;
            return this;
        }
    }
}
