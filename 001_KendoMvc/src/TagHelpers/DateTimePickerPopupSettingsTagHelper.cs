/*
 * Describes where the DateTimePicker popup is placed, using appendTo, origin and position strings
 * read from a self-closing <popup> tag. The tag is matched both under <kendo-datetimepicker> and
 * under <datetimepicker-editor>. AddSelfToParent, however, looks only for a
 * DateTimePickerTagHelper entry in context.Items, so the helper is attached only when that entry
 * exists. The stored instance is serialized later into a flat dictionary.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("popup", ParentTag = "kendo-datetimepicker", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("popup", ParentTag = "datetimepicker-editor", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class DateTimePickerPopupSettingsTagHelper : TagHelperChildBase
    {
        public DateTimePickerPopupSettingsTagHelper()
        {

        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DateTimePickerTagHelper);

            // A later <popup> inside the same picker overwrites an earlier one, because Popup
            // holds a single instance.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DateTimePickerTagHelper).Popup = this;
            }
        }

        /// <summary>
        /// Serializes all the fields and properties represented by the tag helper settings and returns a dictionary containing their name/value pairs.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string AppendTo { get; set; }
        public string Origin { get; set; }
        public string Position { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // Each string is copied only when it is non-null and HasValue() is true; with none
            // set, the result is empty. For example, Origin="top left" alone gives {"origin": "top
            // left"}.
            if (AppendTo?.HasValue() == true)
            {
                result["appendTo"] = AppendTo;
            }
            if (Origin?.HasValue() == true)
            {
                result["origin"] = Origin;
            }
            if (Position?.HasValue() == true)
            {
                result["position"] = Position;
            }
            return result;
        }
    }
}
