using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Binds the self-closing history element inside search-settings; it renders nothing and only
    /// supplies settings to that parent.
    /// </summary>
    [HtmlTargetElement("history", ParentTag = "search-settings", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridSmartBoxSearchSettingsHistorySettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes the GridSmartBoxSearchSettingsHistorySettingsTagHelper class.</summary>
        public GridSmartBoxSearchSettingsHistorySettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the enclosing search-settings helper; without it in context.Items the
        /// element is dropped, and a second one overwrites the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxSearchSettingsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxSearchSettingsSettingsTagHelper;

                parent.History = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// If set to false, the Search History Panel will be hidden when opening it.
        public bool? Enabled { get; set; }

        /// Determines the size of the Search History Panel.
        public double? Size { get; set; }

        /// Formats the timestamp displayed next to each message in the Search History Panel.<br /><br />If set, the Search History Panel will display the timestamp next to each message. You can format the timestamp by setting a format string. You can use any of the standard .NET date and time formats.
        public string TimestampFormat { get; set; }

        /// <summary>
        /// Enabled is omitted on purpose because the parent turns Enabled=false into a bare false
        /// instead of this object. Unset values are skipped.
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
