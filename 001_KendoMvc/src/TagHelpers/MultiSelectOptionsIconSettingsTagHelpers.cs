using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the icon in the <cite>Multiselect - PrefixOptions TagHelper</cite>.
    /// </summary>
    [HtmlTargetElement("multiselect-prefix-options-icon", ParentTag = "prefix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MultiSelectPrefixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public MultiSelectPrefixOptionsIconSettingsTagHelper()
        {
            
        }

        /// <summary>
        /// Determines the name of the icon that will be rendered.
        /// If set, will be used instead of the `text` and `imageUrl` icon options. Check the Icons help page for more information.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Determines the variant of the icon that will be rendered. Possible values are defined by `Kendo.Mvc.IconVariant`.
        /// </summary>
        public Kendo.Mvc.IconVariant? Variant { get; set; }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content makes any nested tag helpers run before the base
            // processing, even though this tag renders nothing itself.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent option block is looked up under its own type as the key. If the icon tag
            // is used without that parent in the context, the icon settings are never attached and
            // are dropped without error.
            var key = typeof(MultiSelectPrefixOptionsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as MultiSelectPrefixOptionsSettingsTagHelper).IconSettings = this;
            }
        }
        
        /// <inheritdoc cref="TagHelperChildBase.Serialize()" />
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only the options that were set become keys. With neither Name nor Variant set, this
            // returns an empty dictionary rather than null.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // A null Name is skipped, and so is any Name for which HasValue is false.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // The enum value is converted by its serializer before it is written, not stored
                // as the raw enum.
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }

    /// <summary>
    /// Configures the icon in the <cite>Multiselect - SuffixOptions TagHelper</cite>.
    /// </summary>
    [HtmlTargetElement("multiselect-suffix-options-icon", ParentTag = "suffix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MultiSelectSuffixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public MultiSelectSuffixOptionsIconSettingsTagHelper()
        {
            
        }

        /// <summary>
        /// Determines the name of the icon that will be rendered.
        /// If set, will be used instead of the `text` and `imageUrl` icon options. Check the Icons help page for more information.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Determines the variant of the icon that will be rendered. Possible values are defined by `Kendo.Mvc.IconVariant`.
        /// </summary>
        public Kendo.Mvc.IconVariant? Variant { get; set; }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content makes any nested tag helpers run before the base
            // processing, even though this tag renders nothing itself.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent option block is looked up under its own type as the key. If the icon tag
            // is used without that parent in the context, the icon settings are never attached and
            // are dropped without error.
            var key = typeof(MultiSelectSuffixOptionsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as MultiSelectSuffixOptionsSettingsTagHelper).IconSettings = this;
            }
        }
        
        /// <inheritdoc cref="TagHelperChildBase.Serialize()" />
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only the options that were set become keys. With neither Name nor Variant set, this
            // returns an empty dictionary rather than null.
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // A null Name is skipped, and so is any Name for which HasValue is false.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // The enum value is converted by its serializer before it is written, not stored
                // as the raw enum.
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
