/*
 * Captures the close-animation options from a self-closing <close> tag inside <animation> and
 * hands this instance to the enclosing DateTimePickerAnimationSettingsTagHelper. That parent's
 * SerializeSettings later calls Serialize and nests the returned dictionary under "close".
 * ProcessAsync only delegates to the base class, and AddSelfToParent does the linking through
 * context.Items.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("close", ParentTag = "animation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class DateTimePickerAnimationCloseSettingsTagHelper : TagHelperChildBase
    {
        public DateTimePickerAnimationCloseSettingsTagHelper()
        {

        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DateTimePickerAnimationSettingsTagHelper);

            // The parent is found only if it stored itself in context.Items keyed by its Type;
            // otherwise this instance is silently dropped. A second <close> overwrites the first.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DateTimePickerAnimationSettingsTagHelper).Close = this;
            }
        }

        /// <summary>
        /// Serializes all the fields and properties represented by the tag helper settings and returns a dictionary containing their name/value pairs.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Effects { get; set; }
        public double? Duration { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // Each option is written only when set, so an empty <close/> yields an empty
            // dictionary, which the parent omits. For example, a duration of 200 alone gives
            // {"duration": 200}.
            if (Effects?.HasValue() == true)
            {
                result["effects"] = Effects;
            }

            if (Duration != null)
            {
                result["duration"] = Duration;
            }
            return result;
        }

    }
}
