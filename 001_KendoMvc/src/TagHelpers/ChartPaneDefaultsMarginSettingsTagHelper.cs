/*
 * Holds the four default pane margin distances from a self-closing margin tag inside pane-defaults
 * and attaches itself to the enclosing pane defaults tag helper. SerializeSettings turns each side
 * that was set into a lowercase client key and leaves the others out, so an untouched tag gives an
 * empty dictionary.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the default pane margin.
    /// </summary>
    [HtmlTargetElement("margin", ParentTag = "pane-defaults", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChartPaneDefaultsMarginSettingsTagHelper : TagHelperChildBase
    {
        public ChartPaneDefaultsMarginSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The bottom margin distance.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// The left margin distance.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// The right margin distance.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// The top margin distance.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Looks for the pane defaults tag helper under its type key in context.Items. Without that
        /// entry the margin is dropped, and a repeated margin tag overwrites the earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartPaneDefaultsSettingsTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartPaneDefaultsSettingsTagHelper;
                container.Margin = this;
            }
        }

        /// <summary>
        /// Public wrapper around the internal SerializeSettings; both return the same dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var dictionary = new Dictionary<string, object>();

            // Zero counts as set and is written, because only HasValue is tested; for example,
            // Bottom = 0 and Left = 10 give { bottom: 0, left: 10 }.
            if (this.Bottom.HasValue)
            {
                dictionary["bottom"] = this.Bottom;
            }

            if (this.Left.HasValue)
            {
                dictionary["left"] = this.Left;
            }

            if (this.Right.HasValue)
            {
                dictionary["right"] = this.Right;
            }

            if (this.Top.HasValue)
            {
                dictionary["top"] = this.Top;
            }

            // Keys are added in the order bottom, left, right, top, each only when its side has a
            // value.
            return dictionary;
        }
    }
}
