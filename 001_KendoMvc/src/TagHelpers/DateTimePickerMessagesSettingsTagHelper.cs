/*
 * Gathers message texts for a DateTimePicker from a <messages> element, whose only permitted child
 * is <date-input>. It registers itself as Messages on the parent DateTimePickerTagHelper. The
 * nested date-input helper in turn registers itself here as DateInput. SerializeSettings combines
 * the week column header text with the child's dictionary into one result.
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
    [HtmlTargetElement("messages", ParentTag = "kendo-datetimepicker", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("date-input")]
    [SuppressTagRendering()]
    public class DateTimePickerMessagesSettingsTagHelper : TagHelperChildBase
    {
        public DateTimePickerMessagesSettingsTagHelper()
        {

        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DateTimePickerTagHelper);

            // The link is made only if the picker helper is present in context.Items keyed by its
            // Type; otherwise the messages are not attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DateTimePickerTagHelper).Messages = this;
            }
        }

        /// <summary>
        /// Serializes all the fields and properties represented by the tag helper settings and returns a dictionary containing their name/value pairs.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string WeekColumnHeader { get; set; }
        /// <summary>
        /// Not bound from an attribute; it is set only when a nested &lt;date-input&gt; tag
        /// attaches itself, and stays null otherwise.
        /// </summary>
        [HtmlAttributeNotBound()]
        public DateTimePickerMessagesDateInputSettingsTagHelper DateInput { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            if (WeekColumnHeader?.HasValue() == true)
            {
                result["weekColumnHeader"] = WeekColumnHeader;
            }
            // A present but empty <date-input/> produces an empty dictionary, which is left out so
            // that no empty "dateInput" object appears. With neither setting, the whole result is
            // empty.
            if (DateInput != null)
            {
                var dateInputResult = DateInput.Serialize();
                if (dateInputResult.Any())
                {
                    result["dateInput"] = dateInputResult;
                }
            }
            return result;
        }
    }
}
