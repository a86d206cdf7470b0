using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;menu-button&gt; in a connection tool's &lt;menu-buttons&gt;: the options of the diagram
    /// tool's menu button, added to the connection tool's menu buttons.
    /// </summary>
    [HtmlTargetElement("menu-button", ParentTag = "menu-buttons", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DiagramConnectionEditableSettingsToolMenuButtonTagHelper : DiagramEditableSettingsToolMenuButtonTagHelper
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramConnectionEditableSettingsToolMenuButtonsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramConnectionEditableSettingsToolMenuButtonsTagHelper)context.Items[parentKey]).Add(this);
            }
        }
    }
}
