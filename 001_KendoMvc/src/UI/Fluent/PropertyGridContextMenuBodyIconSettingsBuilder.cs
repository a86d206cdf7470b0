/*
 * Sets the name and variant of a PropertyGrid context menu body icon. Each value is written
 * unchanged into the settings object from the constructor, and each method returns the builder
 * typed with the same T for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PropertyGridContextMenuBodyIconSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly PropertyGridContextMenuBodyIconSettings container;

        public PropertyGridContextMenuBodyIconSettingsBuilder(PropertyGridContextMenuBodyIconSettings settings)
        {
            container = settings;
        }
        public PropertyGridContextMenuBodyIconSettingsBuilder<T> Name(string value)
        {
            container.Name = value;

            return this;
        }

        public PropertyGridContextMenuBodyIconSettingsBuilder<T> Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
