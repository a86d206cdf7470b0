/*
 * Holds the icon settings for a FileManager breadcrumb's delimiter, written as a self-closing
 * <delimiter-icon> tag inside <breadcrumb> whose own markup is suppressed. Init registers the
 * helper in the shared context, and ProcessAsync evaluates any nested content before base
 * processing. AddSelfToParent hands the instance to the enclosing breadcrumb helper as its
 * DelimiterIconSettings, which can read Name and Variant back as a dictionary through Serialize.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("delimiter-icon", ParentTag = "breadcrumb", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerBreadcrumbDelimiterIconSettingsTagHelper: TagHelperChildBase
    {
        public FileManagerBreadcrumbDelimiterIconSettingsTagHelper() : base() { }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This ensures nested tag helpers are evaluated.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The settings are attached only when the breadcrumb helper has stored itself in
            // context.Items under its type; otherwise nothing is linked.
            if (context.Items.ContainsKey(typeof(FileManagerBreadcrumbSettingsTagHelper)))
            {
                (context.Items[typeof(FileManagerBreadcrumbSettingsTagHelper)] as FileManagerBreadcrumbSettingsTagHelper).DelimiterIconSettings = this;
            }
        }

        /// <inheritdoc />
        public Dictionary<string, object> Serialize() {
            return SerializeSettings();
        }

        #region Properties

        public string? Name { get; set; }

        public Kendo.Mvc.IconVariant? Variant { get; set; }

        #endregion

        #region Methods

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // A key is added only for a value that is set, so Name "home" with no Variant yields
            // {"name": "home"}, and neither set yields an empty dictionary.
            if (Name?.HasValue() == true) {
                result["name"] = Name;
            }

            if (Variant.HasValue) {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
        #endregion
    }
}
