using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;button&gt; in a connection tool's &lt;buttons&gt;: the options of the diagram tool's
    /// button, added to the connection tool's buttons.
    /// </summary>
    [HtmlTargetElement("button", ParentTag = "buttons", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DiagramConnectionEditableSettingsToolButtonTagHelper : DiagramEditableSettingsToolButtonTagHelper
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramConnectionEditableSettingsToolButtonsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramConnectionEditableSettingsToolButtonsTagHelper)context.Items[parentKey]).Add(this);
            }
        }
    }
}
