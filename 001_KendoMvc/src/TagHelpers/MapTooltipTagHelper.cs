/*
 * Collects tooltip options from a self-closing tooltip tag inside a map layer, map marker or
 * marker defaults. The helper hands itself to the parent that implements IMapToolTipParent, which
 * then reads SerializeSettings to get only the options that were set.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tooltip of a map marker, the marker defaults or a layer; it hands itself to the enclosing tag.
    /// </summary>
    [HtmlTargetElement("tooltip", ParentTag = "map-marker", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("tooltip", ParentTag = "marker-defaults", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("tooltip", ParentTag = "layer", TagStructure = TagStructure.WithoutEndTag)]
    public class MapTooltipTagHelper : TagHelperChildBase
    {
        public string Content { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string Position { get; set; }

        public string ShowOn { get; set; }

        public bool? AutoHide { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        /// <summary>
        /// Every entry in context.Items that implements the interface gets this tooltip, not just
        /// the nearest one, and if none does the tooltip is dropped. Matching by interface rather
        /// than a fixed key lets one class serve all three parent tags.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            foreach (var item in context.Items)
            {
                var parent = item.Value as IMapToolTipParent<MapTooltipTagHelper>;
                if (parent != null)
                {
                    parent.Tooltip = this;
                }
            }
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Content.HasValue())
            {
                settings["content"] = Content;
            }
            // TemplateId takes precedence over Template. With TemplateId "tipTemplate", the
            // template becomes a handler whose text is a jQuery call on IdPrefix joined with
            // "tipTemplate", followed by .html(), so the markup is read from that element on the
            // client.
            if (TemplateId.HasValue())
            {
                settings["template"] = new Kendo.Mvc.UI.ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId) };
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }
            if (Position.HasValue())
            {
                settings["position"] = Position;
            }
            if (ShowOn.HasValue())
            {
                settings["showOn"] = ShowOn;
            }
            // Booleans and sizes are written whenever set, so an explicit autoHide of false is
            // still sent.
            if (AutoHide.HasValue)
            {
                settings["autoHide"] = AutoHide;
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            return settings;
        }
    }
}
