using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// A tag helper for Kendo.Mvc.UI.SmartBoxSemanticSearchSettings used in TagHelpers for ASP.​NET Core
    [HtmlTargetElement("semantic-search-settings", ParentTag = "smart-box", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class GridSmartBoxSemanticSearchSettingsSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes the GridSmartBoxSemanticSearchSettingsSettingsTagHelper class.</summary>
        public GridSmartBoxSemanticSearchSettingsSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the enclosing smart-box helper; a repeated semantic-search-settings
        /// element overwrites the earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxSettingsTagHelper;

                parent.SemanticSearchSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// If set to false, the Semantic Search panel will be hidden when opening it.
        public bool? Enabled { get; set; }

        /// Sets the placeholder text of the SmartBox.
        public string Placeholder { get; set; }

        /// Determines the amount of milliseconds after typing has finished at which the search will start.
        public double? Delay { get; set; }

        /// The configuration settings for the history of the Semantic Search Panel.
        [HtmlAttributeNotBound]
        public GridSmartBoxSemanticSearchSettingsHistorySettingsTagHelper History { get; set; }

        /// <summary>
        /// Writes only values that were set; a false Enabled or a zero Delay is still sent, because
        /// only null is skipped.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }
            if (Placeholder?.HasValue() ?? false)
            {
                settings["placeholder"] = Placeholder;
            }
            if (Delay.HasValue)
            {
                settings["delay"] = Delay;
            }
            if (History != null)
            {
                var historyObject = History.Serialize();
                // History options go out as an object unless disabled; Enabled=false becomes a
                // bare false that drops size and format; an enabled history with no options adds
                // nothing.
                if (historyObject.Any() && (!History.Enabled.HasValue || History.Enabled.Value))
                {
                    settings["history"] = historyObject;
                }
                else if (History.Enabled.HasValue && !History.Enabled.Value)
                {
                    settings["history"] = History.Enabled;
                }
            }

            return settings;
        }
    }
}
