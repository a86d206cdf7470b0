/*
 * Holds the icon settings for a FileManager breadcrumb's root item, written as a self-closing
 * <root-icon> tag inside <breadcrumb> whose own markup is suppressed. Init registers the helper in
 * the shared context, and ProcessAsync evaluates any nested content before base processing.
 * AddSelfToParent gives the instance to the enclosing breadcrumb helper as its RootIconSettings,
 * which can read Name and Variant back as a dictionary through Serialize.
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
    [HtmlTargetElement("root-icon", ParentTag = "breadcrumb", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerBreadcrumbRootIconSettingsTagHelper: TagHelperChildBase
    {
        public FileManagerBreadcrumbRootIconSettingsTagHelper() : base() { }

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
            // The settings are linked only if the breadcrumb helper is present in context.Items
            // under its type key; without it the tag has no effect on the parent.
            if (context.Items.ContainsKey(typeof(FileManagerBreadcrumbSettingsTagHelper)))
            {
                (context.Items[typeof(FileManagerBreadcrumbSettingsTagHelper)] as FileManagerBreadcrumbSettingsTagHelper).RootIconSettings = this;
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
            // A null Name is skipped; with Name "folder" and no Variant the result is {"name":
            // "folder"}, and with neither set it stays empty.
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
