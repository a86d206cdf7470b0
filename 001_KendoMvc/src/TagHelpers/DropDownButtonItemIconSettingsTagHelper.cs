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
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DropDownButtonItemIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DropDownButtonItemIconSettingsTagHelper"/> class.
        /// </summary>
        public DropDownButtonItemIconSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers this instance under its own type before the base initialization runs, so
            // the registration is present for the base.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is evaluated ahead of the base processing. The tag has no end tag, so
            // usually there is none.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Pass self instance to parent tag helper if needed. This is an abstract method which must be implemented in all child tag helpers.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentContextKey = typeof(DropDownButtonItemTagHelper);

            // Without an enclosing drop-down button item in the context, the settings are
            // discarded rather than raising an error.
            if (context.Items.ContainsKey(parentContextKey))
            {
                (context.Items[parentContextKey] as DropDownButtonItemTagHelper).IconSettings = this;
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

            // Null and empty names are skipped, so no "name" key is emitted for them.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // Written only when set. An icon tag with neither name nor variant serializes to
                // an empty dictionary.
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
