using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// These are the tag helpers that provide a Razor syntax for the <see cref="DropDownButton"/> widget.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "kendo-dropdownbutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DropDownButtonIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DropDownButtonIconSettingsTagHelper"/> class.
        /// </summary>
        public DropDownButtonIconSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers this instance in the context before the base initialization, so the
            // registration exists when the base runs.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before the base processing. This tag is declared without an
            // end tag, so it normally has no content.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Pass self instance to parent tag helper if needed. This is an abstract method which must be implemented in all child tag helpers.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentContextKey = typeof(DropDownButtonTagHelper);

            // If no enclosing drop-down button is registered in the context, the icon settings are
            // ignored without an error.
            if (context.Items.ContainsKey(parentContextKey))
            {
                (context.Items[parentContextKey] as DropDownButtonTagHelper).IconSettings = this;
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

            // Null and empty names produce no "name" key, so an icon tag without a name serializes
            // without one.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // The variant is written only when it was set explicitly, leaving the client
                // default otherwise.
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
