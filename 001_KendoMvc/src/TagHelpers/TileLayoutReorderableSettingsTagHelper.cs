/*
 * Binds a reorderable tag nested in kendo-tilelayout to the enclosing tile layout tag helper and
 * turns its settings into a dictionary of client options. AddSelfToParent stores this instance on
 * the parent, and Serialize hands back what SerializeSettings builds.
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
    /// Configures the reorderable settings of the TileLayout.
    /// </summary>
    [SuppressTagRendering]
    [HtmlTargetElement("reorderable", ParentTag = "kendo-tilelayout", TagStructure = TagStructure.WithoutEndTag)]
    public class TileLayoutReorderableSettingsTagHelper : TagHelperChildBase
    {
        public TileLayoutReorderableSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Finds the parent in context.Items under the TileLayoutTagHelper type key. Without that
        /// entry nothing is recorded. A later reorderable tag replaces an earlier one, because the
        /// parent holds a single Reorderable reference.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(TileLayoutTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as TileLayoutTagHelper).Reorderable = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets whether reordering is enabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or sets the clickMoveClick option of the reorderable settings.
        /// </summary>
        public bool? ClickMoveClick { get; set; }

        /// <summary>
        /// Adds a key only when its nullable holds a value, so ClickMoveClick = false is still
        /// sent. When ClickMoveClick is unset, the result is an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (ClickMoveClick.HasValue)
            {
                result["clickMoveClick"] = ClickMoveClick;
            }

            return result;
        }
    }
}
