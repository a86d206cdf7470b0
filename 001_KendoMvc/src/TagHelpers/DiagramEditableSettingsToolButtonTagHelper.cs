/*
 * Describes one button of a diagram tool and adds itself to the enclosing buttons collection. Any
 * number of buttons can be added, and they keep the order in which they register.
 * SerializeSettings turns the set attributes into a dictionary under client-side option names. The
 * Click and Toggle values are wrapped as handlers rather than copied as text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("button", ParentTag = "buttons", TagStructure = TagStructure.NormalOrSelfClosing)]

    [SuppressTagRendering]
    public class DiagramEditableSettingsToolButtonTagHelper : TagHelperCollectionItemBase
    {
        public DiagramEditableSettingsToolButtonTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Each button element calls Add on the buttons helper from context.Items. If there is no
        /// such helper, the button is lost.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableSettingsToolButtonsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableSettingsToolButtonsTagHelper)context.Items[parentKey];
                parent.Add(this);
            }
        }

public Dictionary<string, object> Serialize()
{
    return SerializeSettings();
}


/// <summary>
/// Serialized under the key "attributes", not "htmlAttributes".
/// </summary>
public IDictionary<string, object> HtmlAttributes { get; set; }

public string Click { get; set; }

public bool? Enable { get; set; }

public string Group { get; set; }

public string Icon { get; set; }

public string Id { get; set; }

public string ImageUrl { get; set; }

public bool? Selected { get; set; }

public string ShowIcon { get; set; }

public string ShowText { get; set; }

public string SpriteCssClass { get; set; }

public string Toggle { get; set; }

public bool? Togglable { get; set; }

public string Text { get; set; }

public string Url { get; set; }

/// <summary>
/// Only attributes that were given produce keys. Strings need a value, nullable booleans need
/// HasValue, and a button with no attributes serializes to an empty dictionary.
/// </summary>
internal Dictionary<string, object> SerializeSettings()
{
    var result = new Dictionary<string, object>();

    // Null and empty attribute dictionaries are both skipped.
    if (HtmlAttributes?.Any() == true)
    {
        result["attributes"] = HtmlAttributes;
    }
    // Click is passed through CreateHandler instead of being stored as a plain string. The same
    // applies to Toggle below.
    if (Click?.HasValue() == true)
    {
        result["click"] = CreateHandler(Click);
    }
    if (Enable.HasValue)
    {
        result["enable"] = Enable;
    }
    if (Group?.HasValue() == true)
    {
        result["group"] = Group;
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
    if (Selected.HasValue)
    {
        result["selected"] = Selected;
    }
    if (ShowIcon?.HasValue() == true)
    {
        result["showIcon"] = ShowIcon;
    }
    if (ShowText?.HasValue() == true)
    {
        result["showText"] = ShowText;
    }
    if (SpriteCssClass?.HasValue() == true)
    {
        result["spriteCssClass"] = SpriteCssClass;
    }
    if (Toggle?.HasValue() == true)
    {
        result["toggle"] = CreateHandler(Toggle);
    }
    if (Togglable.HasValue)
    {
        result["togglable"] = Togglable;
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
