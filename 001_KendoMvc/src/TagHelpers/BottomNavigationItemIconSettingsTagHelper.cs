using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper that configures the icon in the BottomNavigation item.
    ///     <para>Must have a parent tag of bottomnavigation-item.</para>
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "bottomnavigation-item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class BottomNavigationItemIconSettingsTagHelper : TagHelperChildBase
    {
        public BottomNavigationItemIconSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// <para>Initializes the component before the tags are rendered.</para>
        /// </summary>
        /// <param name="context">The @see cref="TagHelperContext" associated with the current HTML tag.</param>
        public override void Init(TagHelperContext context)
        {
            // Registers this instance in the context before base initialization, so the base Init
            // already sees it in the context.
            AddSelfToContext(context);

            base.Init(context);
        }

        /// <summary>
        /// <para>Executed when the TagHelper visits an HTML element containing the name of the TagHelper. Executes the pre-rendering operations.</para>
        /// </summary>
        /// <param name="context">The @see cref="TagHelperContext" associated with the current HTML tag.</param>
        /// <param name="output">The @see cref="TagHelperOutput" associated with the current HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Children are rendered first so any nested tag helpers run before this element
            // finishes; the element itself emits no markup because of SuppressTagRendering.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// <para>Finds and adds the self component to its parent.</para>
        /// </summary>
        /// <param name="context">The @see cref="TagHelperContext" associated with the current HTML tag.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(BottomNavigationItemTagHelper);

            // When the icon tag is not nested inside a registered bottomnavigation-item, nothing
            // is attached and the settings are silently dropped.
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as BottomNavigationItemTagHelper).IconSettings = this;
            }
        }

        /// <summary>
        /// Serializes the settings into a Dictionary{string, object}.
        /// </summary>
        /// <returns>The settings as a Dictionary{string, object}.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The icon name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Defines the icon variant.
        /// </summary>
        public IconVariant? Variant { get; set; }

        /// <summary>
        /// Builds a fresh dictionary on every call; with neither property set the result is empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> settings = new System.Collections.Generic.Dictionary<string, object>();

            // An empty or null name is left out, so the client keeps its own default instead of
            // receiving an empty value.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // Only an explicitly set variant is sent; an unset one leaves the key absent.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
