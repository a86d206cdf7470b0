using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Binds the self-closing history element placed directly inside smart-box, separate from the
    /// history elements nested in search, semantic search or assistant settings.
    /// </summary>
    [HtmlTargetElement("history", ParentTag = "smart-box", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridSmartBoxHistorySettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes the GridSmartBoxHistorySettingsTagHelper class.</summary>
        public GridSmartBoxHistorySettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the enclosing smart-box helper through context.Items; a repeated element
        /// overwrites the earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxSettingsTagHelper;

                parent.History = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// If set to false, the SmartBox History Panel will be hidden when opening it.
        public bool? Enabled { get; set; }

        /// Determines the size of the SmartBox History Panel.
        public double? Size { get; set; }

        /// Formats the timestamp displayed next to each message in the SmartBox History Panel.<br /><br />If set, the SmartBox History Panel will display the timestamp next to each message. You can format the timestamp by setting a format string. You can use any of the standard .NET date and time formats.
        public string TimestampFormat { get; set; }

        /// <summary>
        /// Enabled is not emitted here; only set values of Size and a non-empty TimestampFormat
        /// are. With neither set the result is empty.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Size.HasValue)
            {
                settings["size"] = Size;
            }
            if (TimestampFormat?.HasValue() ?? false)
            {
                settings["timestampFormat"] = TimestampFormat;
            }

            return settings;
        }
    }
}
