using System;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the tag helper that configures the open animation effect of the Kendo UI TabStrip.
    /// </summary>
    [HtmlTargetElement("open", ParentTag = "popup-animation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TabStripAnimationOpenSettingsTagHelper : PopupAnimationOpenSettingsTagHelper
    {
        /// <summary>
        /// Creates a new instance of the <see cref="TabStripAnimationOpenSettingsTagHelper"/> class.
        /// </summary>
        public TabStripAnimationOpenSettingsTagHelper() : base()
        {
        }

        #region Helper Methods

        /// <summary>
        /// This becomes the Open settings of the popup-animation parent, found under the
        /// TabStripAnimationSettingsTagHelper key. Without that entry the open settings are
        /// silently ignored.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(TabStripAnimationSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TabStripAnimationSettingsTagHelper).Open = this;
            }
        }
        #endregion
    }
}
