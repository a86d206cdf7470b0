/*
 * Tag helpers that link popup animation settings to a drop-down through the shared context items.
 * The self-closing open and close tags are accepted only inside popup-animation. Each looks for
 * the DropDownPopupAnimationSettingsTagHelper among the context.Items values and sets its Open or
 * Close. That animation helper in turn sets itself as Animation on any DropDownBaseTagHelper it
 * finds there.
 */
using System;
using System.Reflection;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("close", ParentTag = "popup-animation",
        TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DropDownPopupAnimationCloseSettingsTagHelper : PopupAnimationCloseSettingsTagHelper
    {

        public DropDownPopupAnimationCloseSettingsTagHelper()
        {
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type animationSettingsType = typeof(DropDownPopupAnimationSettingsTagHelper);

            // Scans the item values for any whose runtime type is or derives from the animation
            // helper, then reads it back with context.Items[type]. This relies on the parent
            // having stored itself keyed by its runtime type. Every match gets this instance.
            foreach (var key in context.Items.Values)
            {
                var type = key.GetType();
                if (animationSettingsType.IsAssignableFrom(type))
                {
                    (context.Items[type] as DropDownPopupAnimationSettingsTagHelper).Close = this;
                }
            }
        }
    }

    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("open", ParentTag = "popup-animation",
        TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DropDownPopupAnimationOpenSettingsTagHelper : PopupAnimationOpenSettingsTagHelper
    {
        public DropDownPopupAnimationOpenSettingsTagHelper()
        {
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type animationSettingsType = typeof(DropDownPopupAnimationSettingsTagHelper);

            // Same lookup as the close tag, but it assigns Open instead of Close.
            foreach (var key in context.Items.Values)
            {
                var type = key.GetType();
                if (animationSettingsType.IsAssignableFrom(type))
                {
                    (context.Items[type] as DropDownPopupAnimationSettingsTagHelper).Open = this;
                }
            }
        }
    }

    public class DropDownPopupAnimationSettingsTagHelper : PopupAnimationSettingsTagHelper
    {
        public DropDownPopupAnimationSettingsTagHelper()
        {
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // One level up: every item whose type derives from DropDownBaseTagHelper receives this
            // instance as its Animation.
            Type dropDownListType = typeof(DropDownBaseTagHelper);

            foreach (var key in context.Items.Values)
            {
                var type = key.GetType();
                if (dropDownListType.IsAssignableFrom(type))
                {
                    (context.Items[type] as DropDownBaseTagHelper).Animation = this;
                }
            }
        }
    }
}
