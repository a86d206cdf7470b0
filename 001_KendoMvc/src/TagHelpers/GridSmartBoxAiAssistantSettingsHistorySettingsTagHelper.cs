using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Binds the self-closing history element inside ai-assistant-settings; it renders nothing
    /// itself and only hands its settings to that parent.
    /// </summary>
    [HtmlTargetElement("history", ParentTag = "ai-assistant-settings", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridSmartBoxAiAssistantSettingsHistorySettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes the GridSmartBoxAiAssistantSettingsHistorySettingsTagHelper class.</summary>
        public GridSmartBoxAiAssistantSettingsHistorySettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the enclosing ai-assistant-settings helper found in context.Items;
        /// outside that parent the element is silently ignored. A second history element replaces
        /// the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxAiAssistantSettingsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxAiAssistantSettingsSettingsTagHelper;

                parent.History = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// If set to false, the AI Assistant History Panel will be hidden when opening it.
        public bool? Enabled { get; set; }

        /// Determines the size of the AI Assistant History Panel.
        public double? Size { get; set; }

        /// Formats the timestamp displayed next to each message in the AI Assistant History Panel.<br /><br />If set, the AI Assistant History Panel will display the timestamp next to each message. You can format the timestamp by setting a format string. You can use any of the standard .NET date and time formats.
        public string TimestampFormat { get; set; }

        /// <summary>
        /// Enabled is deliberately left out here; the parent reads it to choose between this
        /// dictionary and a bare false. Null, empty or unset values are skipped so the widget keeps
        /// its defaults.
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
