/*
 * Collects four optional page margins for a scheduler's PDF settings and attaches itself to the
 * enclosing pdf tag helper as its Margin. AddSelfToParent finds that parent instance in
 * context.Items by the parent's type. Serialize delegates to SerializeSettings, which emits only
 * the sides that were set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    ///  Defines the tag helper for scheduler-pdf-margin
    /// </summary>
    [HtmlTargetElement("scheduler-pdf-margin", ParentTag = "pdf", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SchedulerPdfMarginSettingsTagHelper : TagHelperChildBase
    {
        public SchedulerPdfMarginSettingsTagHelper() : base()
        {
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent helper's Type object is the key used to find the parent instance in
            // context.Items.
            var key = typeof(SchedulerPdfSettingsTagHelper);

            // Without that entry, the margins are never linked to any PDF settings.
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as SchedulerPdfSettingsTagHelper).Margin = this;
            }
        }

        /// <summary>
        /// Each call builds and returns a new dictionary from the current property values.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The bottom margin of the page.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// The left margin of the page.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// The right margin of the page.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// The top margin of the page.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// A side is copied only when its nullable double has a value. An explicit 0 counts as a
        /// value and is kept, while an omitted side gets no key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            
            if (Bottom.HasValue)
            {
                result["bottom"] = Bottom;
            }
            if (Left.HasValue)
            {
                result["left"] = Left;
            }
            if (Right.HasValue)
            {
                result["right"] = Right;
            }
            if (Top.HasValue)
            {
                result["top"] = Top;
            }
            // For example, Top = 10 and Left = 0 produce two entries, "left" with 0 and "top" with
            // 10. Bottom and right are absent, and the values stay boxed numbers rather than
            // strings.
            return result;
        }
    }
}
