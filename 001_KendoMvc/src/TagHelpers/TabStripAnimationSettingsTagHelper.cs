using System;

using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the tag helper that configures the animation of the Kendo UI TabStrip.
    /// </summary>
    [HtmlTargetElement("popup-animation", ParentTag = "kendo-tabstrip", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("close", "open")]
    [SuppressTagRendering]
    public class TabStripAnimationSettingsTagHelper : PopupAnimationSettingsTagHelper
    {
        /// <summary>
        /// Creates a new instance of the <see cref="TabStripAnimationSettingsTagHelper"/> class.
        /// </summary>
        public TabStripAnimationSettingsTagHelper() : base()
        {
        }

        #region Helper Methods

        /// <summary>
        /// This becomes the Animation of the enclosing TabStripTagHelper, found under its type key.
        /// When no tab strip is registered, the animation settings are not applied.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentType = typeof(TabStripTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TabStripTagHelper).Animation = this;
            }
        }

        #endregion
    }
}
