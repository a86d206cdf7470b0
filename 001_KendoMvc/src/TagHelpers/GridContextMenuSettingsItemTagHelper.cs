using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// An item of a kendo-grid context menu written as context-menu-item, in the header's or the rows' menu.
    /// </summary>
    [HtmlTargetElement("context-menu-item", ParentTag = "head", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("context-menu-item", ParentTag = "body", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class GridContextMenuSettingsItemTagHelper : GridContextMenuCommandTagHelper
    {
    }
}
