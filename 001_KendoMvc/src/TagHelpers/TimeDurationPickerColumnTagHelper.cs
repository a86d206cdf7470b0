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
    /// A column for the TimeDurationPicker.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("timedurationpicker-column", ParentTag = "timedurationpicker-columns", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class TimeDurationPickerColumnTagHelper : TagHelperCollectionItemBase
    {
        public TimeDurationPickerColumnTagHelper() 
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Appends to the enclosing columns list, so columns serialize in markup order. With no
        /// columns helper in context.Items, the column is dropped without error.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(TimeDurationPickerColumnsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TimeDurationPickerColumnsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the format used to display the column values.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// Gets or sets the maximum value of the column.
        /// <para>Specifer:Number</para>
        /// </summary>
        public double? Max { get; set; }
        /// <summary>
        /// Gets or sets the minimum value of the column.
        /// <para>Specifer:Number</para>
        /// </summary>
        public double? Min { get; set; }
        /// <summary>
        /// Gets or sets the name of the column.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the step value of the column.
        /// <para>Specifer:Number</para>
        /// </summary>
        public double? Step { get; set; }

        /// <summary>
        /// Builds one entry of the "columns" array and leaves unset members out. A column with
        /// nothing set still yields an empty dictionary, and it still takes a slot in the array.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Format.HasValue())
            {
                result["format"] = Format;
            }
            // Max, Min and Step pass through as given. Nothing here checks that Min is below Max
            // or that Step is positive. A value of 0 is emitted, because only null is skipped.
            if (Max.HasValue)
            {
                result["max"] = Max;
            }
            if (Min.HasValue)
            {
                result["min"] = Min;
            }
            if (Name.HasValue())
            {
                result["name"] = Name;
            }

            if (Step.HasValue)
            {
                result["step"] = Step;
            }

            return result;
        }
    }
}
