namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The action sheet's popup-animation tag: the drop-downs' animation handling, with close and
    /// open child tags, set as the Animation of the enclosing action sheet.
    /// </summary>
    [HtmlTargetElement("popup-animation", ParentTag = "kendo-actionsheet", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("close", "open")]
    [SuppressTagRendering]
    public class ActionSheetAnimationSettingsTagHelper : DropDownPopupAnimationSettingsTagHelper
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ActionSheetTagHelper)))
            {
                (context.Items[typeof(ActionSheetTagHelper)] as ActionSheetTagHelper).Animation = this;
            }
        }
    }
}
