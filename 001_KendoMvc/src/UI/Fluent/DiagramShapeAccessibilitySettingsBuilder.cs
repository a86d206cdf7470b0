/*
 * Writes accessibility values for a diagram shape (role, role description and label) into a
 * settings object that the caller supplies. Each method assigns its argument as given and returns
 * this builder so calls can be chained.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The caller's settings instance and the builder's only state. Calling the same method
        /// again overwrites the earlier value.
        /// </summary>
        private readonly DiagramShapeAccessibilitySettings<TShapeModel, TConnectionModel> container;

        public DiagramShapeAccessibilitySettingsBuilder(DiagramShapeAccessibilitySettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramShapeAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> Role(string value)
        {
            container.Role = value;
            return this;
        }

        public DiagramShapeAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaRoleDescription(string value)
        {
            container.AriaRoleDescription = value;
            return this;
        }

        public DiagramShapeAccessibilitySettingsBuilder<TShapeModel, TConnectionModel> AriaLabel(string value)
        {
            container.AriaLabel = value;
            return this;
        }
    }
}

#pragma warning restore 1591
