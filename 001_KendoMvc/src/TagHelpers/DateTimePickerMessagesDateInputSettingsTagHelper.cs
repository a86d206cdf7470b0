/*
 * Carries the text for each date-input segment, from year through day period, read from a
 * self-closing <date-input> tag nested in <messages>. It attaches itself as DateInput on the
 * enclosing DateTimePickerMessagesSettingsTagHelper. That helper calls Serialize and nests the
 * result under "dateInput" only when it is non-empty. Each of the eight string properties maps to
 * one key of the same name in lower camel case.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("date-input", ParentTag = "messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering()]
    public class DateTimePickerMessagesDateInputSettingsTagHelper : TagHelperChildBase
    {
        public DateTimePickerMessagesDateInputSettingsTagHelper()
        {

        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(DateTimePickerMessagesSettingsTagHelper);

            // Registration depends on the messages helper having stored itself in context.Items
            // under its Type; outside such a parent these texts are not attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DateTimePickerMessagesSettingsTagHelper).DateInput = this;
            }
        }

        /// <summary>
        /// Serializes all the fields and properties represented by the tag helper settings and returns a dictionary containing their name/value pairs.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Year { get; set; }
        public string Month { get; set; }
        public string Day { get; set; }
        public string Weekday { get; set; }
        public string Hour { get; set; }
        public string Minute { get; set; }
        public string Second { get; set; }
        public string Dayperiod { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Keys are added in a fixed order. Any property that is null, or for which HasValue()
            // is false, is skipped. For example, setting only Year="yyyy" and Hour="hh" gives
            // {"year": "yyyy", "hour": "hh"}.
            Dictionary<string, object> result = new Dictionary<string, object>();

            if (Year?.HasValue() == true)
            {
                result["year"] = Year;
            }
            if (Month?.HasValue() == true)
            {
                result["month"] = Month;
            }
            if (Day?.HasValue() == true)
            {
                result["day"] = Day;
            }
            if (Weekday?.HasValue() == true)
            {
                result["weekday"] = Weekday;
            }
            if (Hour?.HasValue() == true)
            {
                result["hour"] = Hour;
            }
            if (Minute?.HasValue() == true)
            {
                result["minute"] = Minute;
            }
            if (Second?.HasValue() == true)
            {
                result["second"] = Second;
            }
            if (Dayperiod?.HasValue() == true)
            {
                result["dayperiod"] = Dayperiod;
            }
            return result;
        }
    }
}
