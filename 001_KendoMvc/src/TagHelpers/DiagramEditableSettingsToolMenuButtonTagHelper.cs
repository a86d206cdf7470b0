/*
 * Describes one entry of a tool's menu of buttons and adds itself to the enclosing menu-buttons
 * collection. Its serializer handles fewer options than a toolbar button: there is no click,
 * toggle, group, selection or show settings, only identity, appearance, link and enable state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("menu-button", ParentTag = "menu-buttons", TagStructure = TagStructure.NormalOrSelfClosing)]

    [SuppressTagRendering]
    public class DiagramEditableSettingsToolMenuButtonTagHelper : TagHelperCollectionItemBase
    {
        public DiagramEditableSettingsToolMenuButtonTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Appends itself to the menu-buttons helper found in context.Items, so entries keep the
        /// order in which they register. Without a parent, the entry is not recorded.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableSettingsToolMenuButtonsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableSettingsToolMenuButtonsTagHelper)context.Items[parentKey];
                parent.Add(this);
            }
        }

public Dictionary<string, object> Serialize()
{
    return SerializeSettings();
}


public IDictionary<string, object> HtmlAttributes { get; set; }

public bool? Enable { get; set; }

public string Icon { get; set; }

public string Id { get; set; }

public string ImageUrl { get; set; }

public string SpriteCssClass { get; set; }

public string Text { get; set; }

public string Url { get; set; }

/// <summary>
/// Produces a dictionary containing only the attributes that were set. For example, an entry with
/// only text "Save" and enable false gives {"enable": false, "text": "Save"}.
/// </summary>
internal Dictionary<string, object> SerializeSettings()
{
    var result = new Dictionary<string, object>();

    // Emitted as "attributes" and only when the dictionary exists and holds at least one entry.
    if (HtmlAttributes?.Any() == true)
    {
        result["attributes"] = HtmlAttributes;
    }
    if (Enable.HasValue)
    {
        result["enable"] = Enable;
    }
    if (Icon?.HasValue() == true)
    {
        result["icon"] = Icon;
    }
    if (Id?.HasValue() == true)
    {
        result["id"] = Id;
    }
    if (ImageUrl?.HasValue() == true)
    {
        result["imageUrl"] = ImageUrl;
    }
    if (SpriteCssClass?.HasValue() == true)
    {
        result["spriteCssClass"] = SpriteCssClass;
    }
    if (Text?.HasValue() == true)
    {
        result["text"] = Text;
    }
    if (Url?.HasValue() == true)
    {
        result["url"] = Url;
    }

    return result;
}
    }
}
