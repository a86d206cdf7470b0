/*
 * Defines three tag helpers for the border, padding and position elements nested under a content
 * tag. Each one registers in the context on Init and awaits its nested content before base
 * processing. It then attaches itself to the DiagramConnectionContentSettingsTagHelper stored
 * under that type in context.Items, setting its Border, Padding or Position property. Each turns
 * only the properties that were set into a dictionary with camel-cased keys, so unset values are
 * left out rather than given defaults.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Carries the border color, width and dash type of a connection's content and attaches itself
    /// as the Border of the enclosing content helper.
    /// </summary>
    [HtmlTargetElement("border", ParentTag = "content")]
    [SuppressTagRendering]
    public class DiagramConnectionContentBorderSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionContentBorderSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(DiagramConnectionContentSettingsTagHelper);

            // If no content helper is registered under its type key, the border settings are
            // dropped without an error.
            if (context.Items.ContainsKey(parentHelperType))
            {
                (context.Items[parentHelperType] as DiagramConnectionContentSettingsTagHelper).Border = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public string Color { get; set; }

        public double? Width { get; set; }

        public Kendo.Mvc.UI.DiagramDashType? DashType { get; set; }
        /// <summary>
        /// Color must pass HasValue(), while Width and DashType are checked only against null, so a
        /// Width of 0 is still written as {"width": 0}. DashType is stored as the result of its
        /// Serialize extension, not as the enum value itself.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            if (this.Width != null)
            {
                result["width"] = this.Width;
            }

            if (this.DashType != null)
            {
                result["dashType"] = this.DashType.Serialize();
            }

            return result;
        }
    }

    /// <summary>
    /// Carries per-side padding for a connection's content and attaches itself as the Padding of
    /// the enclosing content helper.
    /// </summary>
    [HtmlTargetElement("padding", ParentTag = "content")]
    [SuppressTagRendering]
    public class DiagramConnectionContentPaddingSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionContentPaddingSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(DiagramConnectionContentSettingsTagHelper);

            // The padding reaches the parent only when a DiagramConnectionContentSettingsTagHelper
            // is present under its type key.
            if (context.Items.ContainsKey(parentHelperType))
            {
                (context.Items[parentHelperType] as DiagramConnectionContentSettingsTagHelper).Padding = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public double? Top { get; set; }

        public double? Right { get; set; }

        public double? Bottom { get; set; }

        public double? Left { get; set; }
        /// <summary>
        /// The four sides are checked independently, so Top 5 and Left 10 give {"top": 5, "left":
        /// 10}; unset sides are omitted instead of being written as zero.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Top != null)
            {
                result["top"] = this.Top;
            }

            if (this.Right != null)
            {
                result["right"] = this.Right;
            }

            if (this.Bottom != null)
            {
                result["bottom"] = this.Bottom;
            }

            if (this.Left != null)
            {
                result["left"] = this.Left;
            }

            return result;
        }
    }

    /// <summary>
    /// Carries the vertical and horizontal placement of a connection's content and attaches itself
    /// as the Position of the enclosing content helper.
    /// </summary>
    [HtmlTargetElement("position", ParentTag = "content")]
    [SuppressTagRendering]
    public class DiagramConnectionContentPositionSettingsTagHelper : TagHelperChildBase
    {
        public DiagramConnectionContentPositionSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentHelperType = typeof(DiagramConnectionContentSettingsTagHelper);

            // Without a registered content helper, the position settings are not attached
            // anywhere.
            if (context.Items.ContainsKey(parentHelperType))
            {
                (context.Items[parentHelperType] as DiagramConnectionContentSettingsTagHelper).Position = this;
            }
        }
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        public Kendo.Mvc.UI.DiagramConnectionPositionVertical? Vertical { get; set; }

        public Kendo.Mvc.UI.DiagramConnectionPositionHorizontal? Horizontal { get; set; }
        /// <summary>
        /// Each axis is written only when set, through its enum Serialize extension; with neither
        /// set, the result is an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (this.Vertical != null)
            {
                result["vertical"] = this.Vertical.Serialize();
            }

            if (this.Horizontal != null)
            {
                result["horizontal"] = this.Horizontal.Serialize();
            }

            return result;
        }
    }
}
