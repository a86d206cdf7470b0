/*
 * Carries the upload limits from a restrictions element inside file-select-button: the allowed
 * extensions and a maximum file size. It stores itself as the enclosing
 * PromptBoxFileSelectButtonSettingsTagHelper's Restrictions, found by type in context.Items. The
 * parent writes the serialized limits under restrictions only when at least one limit was set.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("restrictions", ParentTag = "file-select-button", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public partial class PromptBoxFileSelectButtonRestrictionsSettingsTagHelper : TagHelperChildBase
    {
        public PromptBoxFileSelectButtonRestrictionsSettingsTagHelper() : base() {}

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PromptBoxFileSelectButtonSettingsTagHelper);

            // No file-select-button entry in context.Items means the restrictions are not attached
            // and no error occurs.
            if (context.Items.ContainsKey(parentType))
            {
                var parent = (context.Items[parentType] as PromptBoxFileSelectButtonSettingsTagHelper);

                parent.Restrictions = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public String[] AllowedExtensions { get; set; }
        public double? MaxFileSize { get; set; }
        /// <summary>
        /// Hides the base SerializeSettings via new and is reached through Serialize.
        /// </summary>
        internal new Dictionary<string, object> SerializeSettings() {
            var result = new Dictionary<string, object>();

            // Both a null array and a zero-length array are skipped, so an empty list never
            // appears in the output. The dictionary holds a reference to the array itself.
            if (AllowedExtensions != null && AllowedExtensions.Any()) { result["allowedExtensions"] = AllowedExtensions; }
            // The size is written exactly as given, with no unit conversion or range check here.
            if (MaxFileSize != null) { result["maxFileSize"] = MaxFileSize; }
            return result;
        }
    }
}
