/*
 * Collects a DateTimePicker's animation settings from an <animation> element whose only permitted
 * children are <open> and <close>. Those children assign themselves to the Open and Close
 * properties. This instance registers itself as Animation on the DateTimePickerTagHelper found in
 * context.Items. SerializeSettings turns whatever children were attached into nested dictionaries
 * under "open" and "close".
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("animation", ParentTag = "kendo-datetimepicker", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("close", "open")]
    [SuppressTagRendering()]
    public class DateTimePickerAnimationSettingsTagHelper : TagHelperChildBase
    {
        public DateTimePickerAnimationSettingsTagHelper()
        {

        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DateTimePickerTagHelper);

            // If no DateTimePickerTagHelper was stored in context.Items under its Type, the
            // animation settings are not attached anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DateTimePickerTagHelper).Animation = this;
            }
        }

        /// <summary>
        /// Serializes all the fields and properties represented by the tag helper settings and returns a dictionary containing their name/value pairs.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public bool? Enabled { get; set; }
        /// <summary>
        /// Not bound from markup attributes; it is filled only when a nested &lt;close&gt; tag
        /// assigns itself, and stays null otherwise.
        /// </summary>
        [HtmlAttributeNotBound()]
        public DateTimePickerAnimationCloseSettingsTagHelper Close { get; set; }
        [HtmlAttributeNotBound()]
        public DateTimePickerAnimationOpenSettingsTagHelper Open { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // A child dictionary is added only when it has entries. For example, <open
            // duration="300"/> with an empty <close/> serializes to {"open": {"duration": 300}}.
            if (Close != null)
            {
                var closeResult = Close.Serialize();
                if (closeResult.Any())
                {
                    result["close"] = closeResult;
                }
            }
            if (Open != null)
            {
                var openResult = Open.Serialize();
                if (openResult.Any())
                {
                    result["open"] = openResult;
                }
            }
            return result;
        }
    }
}
