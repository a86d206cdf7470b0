/*
 * Mirrors the close-animation helper for the opening animation. It reads effects and duration from
 * a self-closing <open> tag under <animation> and assigns itself to the parent's Open property.
 * The parent then nests this helper's serialized dictionary under "open".
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("open", ParentTag = "animation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class DateTimePickerAnimationOpenSettingsTagHelper : TagHelperChildBase
    {
        public DateTimePickerAnimationOpenSettingsTagHelper()
        {

        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DateTimePickerAnimationSettingsTagHelper);

            // Linking needs the animation helper to be present in context.Items under its own
            // Type; without it nothing is assigned. With several <open> tags, the last one
            // processed is kept.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DateTimePickerAnimationSettingsTagHelper).Open = this;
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

            // Duration is nullable, so an omitted attribute emits no key. Effects is skipped when
            // it is null or HasValue() is false. Both empty means an empty dictionary.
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
