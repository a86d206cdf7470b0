using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Binds the self-closing history element inside semantic-search-settings; it renders no markup
    /// of its own.
    /// </summary>
    [HtmlTargetElement("history", ParentTag = "semantic-search-settings", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridSmartBoxSemanticSearchSettingsHistorySettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes the GridSmartBoxSemanticSearchSettingsHistorySettingsTagHelper class.</summary>
        public GridSmartBoxSemanticSearchSettingsHistorySettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the enclosing semantic-search-settings helper; outside it the element has
        /// no effect, and a repeated one overwrites the earlier.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxSemanticSearchSettingsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxSemanticSearchSettingsSettingsTagHelper;

                parent.History = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// If set to false, the Semantic Search History Panel will be hidden when opening it.
        public bool? Enabled { get; set; }

        /// Determines the size of the Semantic Search History Panel.
        public double? Size { get; set; }

        /// Formats the timestamp displayed next to each message in the Semantic Search History Panel.<br /><br />If set, the Semantic Search History Panel will display the timestamp next to each message. You can format the timestamp by setting a format string. You can use any of the standard .NET date and time formats.
        public string TimestampFormat { get; set; }

        /// <summary>
        /// Enabled is left to the parent, which sends a bare false instead of this dictionary when
        /// it is false. Null Size and empty TimestampFormat are skipped.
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
