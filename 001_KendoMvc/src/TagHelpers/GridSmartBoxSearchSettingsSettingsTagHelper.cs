using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// A tag helper for Kendo.Mvc.UI.SmartBoxSearchSettings used in TagHelpers for ASP.​NET Core
    [HtmlTargetElement("search-settings", ParentTag = "smart-box", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class GridSmartBoxSearchSettingsSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes the GridSmartBoxSearchSettingsSettingsTagHelper class.</summary>
        public GridSmartBoxSearchSettingsSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the enclosing smart-box helper; a repeated search-settings element
        /// overwrites the earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxSettingsTagHelper;

                parent.SearchSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// If set to false, the search panel and the search button will be hidden and the SmartBox will expose only the autocomplete feature.
        public bool? Enabled { get; set; }

        /// Sets the placeholder text of the SmartBox.
        public string Placeholder { get; set; }

        /// Determines the amount of milliseconds after typing has finished at which the search will start.
        public double? Delay { get; set; }

        /// The configuration settings for the history of the Search Panel.
        [HtmlAttributeNotBound]
        public GridSmartBoxSearchSettingsHistorySettingsTagHelper History { get; set; }

        /// <summary>
        /// Only values that were set are written, so the widget keeps its own defaults for the
        /// rest. Enabled=false is still sent since only null is skipped.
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
                // History with options and not disabled is sent as an object; Enabled=false always
                // sends a bare false and discards size and format; an enabled history with no
                // options adds no key.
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
