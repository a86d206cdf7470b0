using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// These are the tag helpers that provide a Razor syntax for the <see cref="Drawer"/> widget.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "drawer-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DrawerItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DrawerItemIconSettingsTagHelper"/> class.
        /// </summary>
        public DrawerItemIconSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers this instance under its own type in the context before the base
            // initialization runs, so the registration is in place for whatever the base does
            // next.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base processing, so any nested markup is
            // evaluated first. This tag is declared without an end tag, so it normally has no
            // content.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Pass self instance to parent tag helper if needed. This is an abstract method which must be implemented in all child tag helpers.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentContextKey = typeof(DrawerItemTagHelper);

            // Without an enclosing drawer-item in the context, the settings are dropped silently
            // instead of throwing.
            if (context.Items.ContainsKey(parentContextKey))
            {
                (context.Items[parentContextKey] as DrawerItemTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serialize the tag helper and return a dictionary result
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Specifies the name of the icon.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Specifies the icon variant.
        /// </summary>
        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Null and empty names are skipped, so an icon tag without a name emits no "name" key.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // The variant is written only when it was set; otherwise the client default
                // applies.
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
