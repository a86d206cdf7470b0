/*
 * Sets the accessibility role, ARIA role description and ARIA label used as defaults for shapes.
 * Each string is stored as given in the settings object handed to the constructor, and each setter
 * returns the builder so the calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Shared with the caller. Null or empty strings are stored unchanged, since no setter
        /// checks them.
        /// </summary>
        private readonly DiagramShapeDefaultsAccessibilitySettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsAccessibilitySettingsBuilder(DiagramShapeDefaultsAccessibilitySettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> Role(string value)
        {
            container.Role = value;
            return this;
        }
        public DiagramShapeDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaRoleDescription(string value)
        {
            container.AriaRoleDescription = value;
            return this;
        }
        public DiagramShapeDefaultsAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaLabel(string value)
        {
            container.AriaLabel = value;
            return this;
        }
    }
}
