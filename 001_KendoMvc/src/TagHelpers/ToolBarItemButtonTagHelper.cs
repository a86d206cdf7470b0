using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.TagHelpers;

/// <summary>
/// Kendo UI ToolBarItemButton implementation
/// </summary>
[OutputElementHint("div")]
[RestrictChildren("icon")]
[HtmlTargetElement("toolbar-button", ParentTag = "buttons", TagStructure = TagStructure.NormalOrSelfClosing)]
[SuppressTagRendering]
public class ToolBarItemButtonTagHelper : TagHelperCollectionItemBase
{
    /// <summary>
    /// Gets or sets the name of the JavaScript function that handles the click of the button.
    /// </summary>
    public string? Click { get; set; }

    /// <summary>
    /// Gets or sets the name of the JavaScript function that handles the toggle of the button.
    /// </summary>
    public string? Toggle { get; set; }

    private Dictionary<string, object>? _attributesDictionary { get; set; } = null;
    private object? _attributesObject { get; set; } = null;


    /// <summary>
    /// Gets or sets an object of HTML attributes.
    /// </summary>
    /// <value>
    /// The HTML attributes container object.
    /// </value>
    public object? HtmlAttributes
    {
        get
        {
            // When both slots are set, the dictionary is returned even if the object was assigned
            // later.
            if (_attributesDictionary != null)
            {
                return _attributesDictionary;
            }
            return _attributesObject;
        }
        set
        {
            // The type test is exact, so a subclass of Dictionary<string, object> or any other
            // IDictionary is stored as a plain object. Assigning null clears only the object slot,
            // and an earlier dictionary is kept.
            if (value?.GetType() == typeof(Dictionary<string, object>))
            {
                _attributesDictionary = (Dictionary<string, object>)value;
            }
            else
            {
                _attributesObject = value;
            }
        }
    }

    [HtmlAttributeNotBound]
    private Dictionary<string, string> Attributes { get; set; }

    public ToolBarItemButtonTagHelper()
    {
        Attributes = new Dictionary<string, string>();
    }

    /// <summary>
    /// Asynchronously executes the <see cref="TagHelper"/> with the given <paramref name="context"/> and
    /// <paramref name="output"/>.
    /// </summary>
    /// <param name="context">Contains information associated with the current HTML tag.</param>
    /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);

        // Attributes on the tag that no bound property claims are copied first. Serialize only
        // adds keys that are missing, so for a given name the markup value wins over the object
        // value, and the object value wins over the dictionary value.
        if (output.Attributes.Count > 0)
        {
            output.Attributes.ToList().ForEach(item =>
            {
                // Add throws on a duplicate key, so this copy relies on the dictionary being empty
                // when ProcessAsync runs.
                Attributes.Add(item.Name, item.Value.ToString());
            });
        }
    }

    /// <summary>
    /// Method to be overriden if the component should be added to any of the parent collections
    /// The Context has Items collection containing all parents, which can be used to reference them accordingly
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        // If no buttons tag helper is registered in the context, this button is not added anywhere
        // and produces no output.
        Type parentType = typeof(ToolBarItemButtonsTagHelper);
        if (context.Items.ContainsKey(parentType))
        {
            (((ToolBarItemButtonsTagHelper)context.Items[parentType])).Add(this);
        }
    }

    public Dictionary<string, object> Serialize()
    {
        var result = SerializeSettings();

        // Because keys that are already present are skipped, a second call to Serialize adds
        // nothing new.
        if (_attributesObject != null)
        {
            _attributesObject.ToDictionary().ToList().ForEach(item =>
            {
                if (!Attributes.ContainsKey(item.Key))
                {
                    Attributes.Add(item.Key, item.Value.ToString());
                }
            });
        }

        if (_attributesDictionary != null)
        {
            _attributesDictionary.ToList().ForEach(item =>
            {
                if (!Attributes.ContainsKey(item.Key))
                {
                    Attributes.Add(item.Key, item.Value.ToString());
                }
            });
        }

        // The attributes entry is always written, even when it is empty.
        result["attributes"] = Attributes;

        if (Click.HasValue())
        {
            result["click"] = CreateHandler(Click!);
        }

        if (Toggle.HasValue())
        {
            result["toggle"] = CreateHandler(Toggle!);
        }

        return result;
    }

    /// <summary>
    /// If set to false the component will be disabled.
    /// @default true
    /// </summary>
    public bool? Enable { get; set; }

    /// <summary>
    /// The radio group which the button belongs to. The attribute is used on checkbox buttons. Buttons with the same group behave as radio buttons.
    /// </summary>
    public string? Group { get; set; }

    /// <summary>
    /// If set to true the component will be invisible.
    /// @default false
    /// </summary>
    public bool? Hidden { get; set; }

    /// <summary>
    /// The icon that will be displayed.
    /// </summary>
    [HtmlAttributeName("icon")]
    public string? Icon { get; set; }

    /// <summary>
    /// The icon settings of the button.
    /// </summary>
    [HtmlAttributeNotBound]
    public ToolBarItemButtonIconSettingsTagHelper? IconSettings { get; set; }

    /// <summary>
    /// Sets the id attribute of the component and the automatically generated inputs. By default the widget has no id.
    /// </summary>
    public string? Id { get; set; }

    /// <summary>
    /// The URL of the file, which will be added as 'background-image'.
    /// </summary>
    public string? ImageUrl { get; set; }

    /// <summary>
    /// If set to true the component will be selected.
    /// @default false
    /// </summary>
    public bool? Selected { get; set; }

    /// <summary>
    /// The CSS class which will be applied to 'span' created inside them component.
    /// Using this property it is possible to specify a sprite image with icon.
    /// </summary>
    public string? SpriteCssClass { get; set; }

    /// <summary>
    /// Specifies 'toggle' mode of the button and its behavior. When set to true, the button can be 'pressed' and 'unpressed'. The toggle can be handled with the event handler of the 'toggle' property.
    /// @default true
    /// </summary>
    public bool? Togglable { get; set; }

    /// <summary>
    /// The text rendered inside the button.
    /// </summary>
    public string? Text { get; set; }

    /// <summary>
    /// URL which specifies the hyperlink location when the button is clicked.
    /// </summary>
    public string? Url { get; set; }

    /// <summary>
    /// Determines the size constraint for displaying the component content
    /// @default all
    /// </summary>
    public ShowIn? ShowText { get; set; }

    /// <summary>
    /// Determines the size constraint for displaying the component content
    /// @default all
    /// </summary>
    public ShowIn? ShowIcon { get; set; }

    /// <summary>
    /// This returns only the options that were set. Serialize adds the attributes and handlers on
    /// top of it.
    /// </summary>
    internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

        // Nullable options are written only when they were set. An explicit false is still sent,
        // for example "enable": false.
        if (Enable.HasValue)
        {
            settings["enable"] = Enable;
        };

        if (Group.HasValue())
        {
            settings["group"] = Group;
        };

        if (Hidden.HasValue)
        {
            settings["hidden"] = Hidden;
        };

        // A plain icon name takes precedence over nested icon settings. Settings that serialize to
        // an empty dictionary are left out, so the client default applies.
        if (Icon.HasValue())
        {
            settings["icon"] = Icon;
        }
        else if (IconSettings != null)
        {
            var icon = IconSettings.Serialize();

            if (icon.Any())
            {
                settings["icon"] = icon;
            }
        };

        if (Id.HasValue())
        {
            settings["id"] = Id;
        };

        if (ImageUrl.HasValue())
        {
            settings["imageUrl"] = ImageUrl;
        };

        if (Selected.HasValue)
        {
            settings["selected"] = Selected;
        };

        if (SpriteCssClass.HasValue())
        {
            settings["spriteCssClass"] = SpriteCssClass;
        };

        if (Togglable.HasValue)
        {
            settings["togglable"] = Togglable;
        };

        if (Text.HasValue())
        {
            settings["text"] = Text;
        };

        if (Url.HasValue())
        {
            settings["url"] = Url;
        };

        if (ShowText.HasValue)
        {
            settings["showText"] = ShowText.Serialize();
        };

        if (ShowIcon.HasValue)
        {
            settings["showIcon"] = ShowIcon.Serialize();
        };

        return settings;
    }
}
