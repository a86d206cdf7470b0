/*
 * Gathers the shortcut children of a kendo-timedurationpicker or timedurationpicker-editor tag
 * into one collection and attaches it to the picker as its Shortcuts setting. Each shortcut adds
 * itself here. The picker serializes every entry into its "shortcuts" option and leaves the key
 * out when the collection is empty.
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
    /// A list of shortcut used in the TimeDurationPicker.
    /// </summary>
    [RestrictChildren("shortcut")]
    [SuppressTagRendering]
    [HtmlTargetElement("shortcuts", ParentTag = "kendo-timedurationpicker")]
    [HtmlTargetElement("shortcuts", ParentTag = "timedurationpicker-editor")]
    public class TimeDurationPickerShortcutsTagHelper : TagHelperCollectionBase<TimeDurationPickerShortcutTagHelper>
    {
        /// <summary>
        /// A fresh empty list per instance keeps shortcuts of different pickers apart.
        /// </summary>
        public TimeDurationPickerShortcutsTagHelper() : base (new List<TimeDurationPickerShortcutTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }
        /// <summary>
        /// Assigning Shortcuts keeps only the last shortcuts tag. If no picker entry exists in
        /// context.Items, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(TimeDurationPickerTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TimeDurationPickerTagHelper).Shortcuts = this;
            }
        }

        /// <summary>
        /// A list of shortcut used in the TimeDurationPicker.
        /// </summary>
        public IList<TimeDurationPickerShortcutTagHelper> Shortcuts { get { return InternalRef; } }
    }
}
