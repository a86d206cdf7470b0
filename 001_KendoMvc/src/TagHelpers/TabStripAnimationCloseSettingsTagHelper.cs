using System;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;


namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the tag helper that configures the close animation effect of the Kendo UI TabStrip.
    /// </summary>
    [HtmlTargetElement("close", ParentTag = "popup-animation", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class TabStripAnimationCloseSettingsTagHelper : PopupAnimationCloseSettingsTagHelper
    {
        /// <summary>
        /// Creates a new instance of the <see cref="TabStripAnimationCloseSettingsTagHelper"/> class.
        /// </summary>
        public TabStripAnimationCloseSettingsTagHelper() : base()
        {
        }

        #region Helper Methods

        /// <summary>
        /// This becomes the Close settings of the popup-animation parent, found under the
        /// TabStripAnimationSettingsTagHelper key. Without that entry the close settings are
        /// silently ignored.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(TabStripAnimationSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TabStripAnimationSettingsTagHelper).Close = this;
            }
        }
        #endregion
    }
}
