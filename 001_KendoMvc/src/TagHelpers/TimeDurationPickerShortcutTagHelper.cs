/*
 * Represents one shortcut inside a shortcuts tag of the TimeDurationPicker and turns its Text and
 * Value into client options. AddSelfToParent appends this instance to the enclosing shortcuts
 * collection. The picker's SerializeSettings later calls Serialize on each collected shortcut to
 * build its "shortcuts" array.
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
    /// The shortcut used in the TimeDurationPicker.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("shortcut", ParentTag = "shortcuts", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class TimeDurationPickerShortcutTagHelper : TagHelperCollectionItemBase
    {
        public TimeDurationPickerShortcutTagHelper() 
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks up the collection in context.Items by the TimeDurationPickerShortcutsTagHelper
        /// type key. Without that entry the shortcut is not recorded.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(TimeDurationPickerShortcutsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TimeDurationPickerShortcutsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the display text of the shortcut.
        /// <para>Specifer:String</para>
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Gets or sets the value of the shortcut.
        /// <para>Specifer:Number</para>
        /// </summary>
        public double? Value { get; set; }

        /// <summary>
        /// Emits a key only when a value was supplied. Value = 0 is still written because only a
        /// null Value is skipped. A shortcut with neither property yields an empty dictionary that
        /// still takes a slot in the picker's array.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                result["text"] = Text;
            }
            if (Value.HasValue)
            {
                result["value"] = Value;
            }

            return result;
        }
    }
}
