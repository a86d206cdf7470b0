/*
 * Collects the timedurationpicker-column children of a kendo-timedurationpicker or
 * timedurationpicker-editor tag and hands them to the picker as its Columns setting. Each column
 * tag adds itself to this collection, and the Columns property exposes the base collection's
 * InternalRef. The picker's SerializeSettings calls Serialize on every entry to build its
 * "columns" option.
 */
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
    /// A list of column for the TimeDurationPicker.
    /// </summary>
    [RestrictChildren("timedurationpicker-column")]
    [SuppressTagRendering]
    [HtmlTargetElement("timedurationpicker-columns", ParentTag = "kendo-timedurationpicker")]
    [HtmlTargetElement("timedurationpicker-columns", ParentTag = "timedurationpicker-editor")]
    public class TimeDurationPickerColumnsTagHelper : TagHelperCollectionBase<TimeDurationPickerColumnTagHelper>
    {
        /// <summary>
        /// Starts empty. If no column children register, the picker's SerializeSettings sees an
        /// empty sequence and leaves out the "columns" key.
        /// </summary>
        public TimeDurationPickerColumnsTagHelper() : base (new List<TimeDurationPickerColumnTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Assigning Columns on the picker keeps only the last columns tag. If no picker entry
        /// exists in context.Items, the collection is not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(TimeDurationPickerTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TimeDurationPickerTagHelper).Columns = this;
            }
        }

        /// <summary>
        /// Gets the list of columns for the TimeDurationPicker.
        /// </summary>
        public IList<TimeDurationPickerColumnTagHelper> Columns { get { return InternalRef; } }
    }
}
