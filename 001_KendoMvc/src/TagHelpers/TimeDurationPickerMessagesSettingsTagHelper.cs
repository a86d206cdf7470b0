using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

namespace Kendo.Mvc.TagHelpers
{
    
    /// <summary>
    /// Holds the popup's button and column labels, nested directly in kendo-timedurationpicker or
    /// timedurationpicker-editor.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("messages", ParentTag = "kendo-timedurationpicker", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("messages", ParentTag = "timedurationpicker-editor", TagStructure = TagStructure.WithoutEndTag)]
    public class TimeDurationPickerMessagesSettingsTagHelper : TagHelperChildBase
    {

        public TimeDurationPickerMessagesSettingsTagHelper() 
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The labels are assigned, not merged, so with two messages tags only the last one
        /// processed survives. Without the picker entry in context.Items, the labels are discarded.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(TimeDurationPickerTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TimeDurationPickerTagHelper).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the label of the cancel button.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Cancel { get; set; }
        /// <summary>
        /// Gets or sets the label of the days column.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Days { get; set; }
        /// <summary>
        /// Gets or sets the label of the hours column.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Hours { get; set; }
        /// <summary>
        /// Gets or sets the label of the milliseconds column.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Milliseconds { get; set; }
        /// <summary>
        /// Gets or sets the label of the minutes column.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Minutes { get; set; }
        /// <summary>
        /// Gets or sets the label of the seconds column.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Seconds { get; set; }
        /// <summary>
        /// Gets or sets the label of the set button.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Set { get; set; }

        /// <summary>
        /// Each label is written under its lowercase key only when HasValue() holds. When none is
        /// set the result is empty, and the picker then omits "messages" altogether.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Cancel.HasValue())
            {
                result["cancel"] = Cancel;
            }
            if (Days.HasValue())
            {
                result["days"] = Days;
            }
            if (Hours.HasValue())
            {
                result["hours"] = Hours;
            }
            if (Milliseconds.HasValue())
            {
                result["milliseconds"] = Milliseconds;
            }
            if (Minutes.HasValue())
            {
                result["minutes"] = Minutes;
            }
            if (Seconds.HasValue())
            {
                result["seconds"] = Seconds;
            }
            if (Set.HasValue())
            {
                result["set"] = Set;
            }

            return result;
        }
    }
}
