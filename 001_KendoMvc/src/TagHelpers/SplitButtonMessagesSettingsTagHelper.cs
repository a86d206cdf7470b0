/*
 * The messages child of a split button assigns itself as the parent's Messages when the parent is
 * in context.Items. Serialize writes only labelSuffix, and returns an empty dictionary when it is
 * unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The messages of a SplitButton tag.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-splitbutton", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class SplitButtonMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The only option this tag carries; written as "labelSuffix" when it has a value.
        /// </summary>
        public string LabelSuffix { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SplitButtonTagHelper);

            // Assignment, not addition: a second messages tag replaces the first one.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SplitButtonTagHelper).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            // With LabelSuffix unset the result has no keys.
            var settings = new Dictionary<string, object>();

            if (LabelSuffix.HasValue())
            {
                settings["labelSuffix"] = LabelSuffix;
            }

            return settings;
        }
    }
}
