/*
 * Maps one tool element of the diagram's edit toolbar to a dictionary of client options. Init
 * registers the tool in the context, and AddSelfToParent then joins it to the list of the
 * enclosing tools helper. Its buttons and menu-buttons children are held as Buttons and
 * MenuButtons. Serialize reads the bound attributes and those children and writes only the options
 * that were given, so a tool with nothing set yields an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;tool&gt; in the diagram's &lt;tools&gt;: one tool of the edit toolbar (name, step of the
    /// rotate tools, button options) with its &lt;buttons&gt; and &lt;menu-buttons&gt;.
    /// </summary>
    [HtmlTargetElement("tool", ParentTag = "tools", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("buttons", "menu-buttons")]
    [SuppressTagRendering]
    public class DiagramEditableSettingsToolTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Not bound from an attribute; it stays null when nothing assigns it, and Serialize then
        /// writes no buttons key.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramEditableSettingsToolButtonsTagHelper Buttons { get; set; }

        [HtmlAttributeNotBound]
        public DiagramEditableSettingsToolMenuButtonsTagHelper MenuButtons { get; set; }

        public string Name { get; set; }

        public double? Step { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }

        public string Click { get; set; }

        public bool? Enable { get; set; }

        public string Group { get; set; }

        public string Icon { get; set; }

        public string Id { get; set; }

        public string ImageUrl { get; set; }

        public string Overflow { get; set; }

        public bool? Primary { get; set; }

        public bool? Selected { get; set; }

        public string ShowIcon { get; set; }

        public string ShowText { get; set; }

        public string SpriteCssClass { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string Text { get; set; }

        public bool? Togglable { get; set; }

        public string Toggle { get; set; }

        public string Type { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// Runs after the other tag helpers on the same element, and is in the
        /// context items before any of them renders the children.
        /// </summary>
        public override int Order => 1;

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found by its type in context.Items; a tool outside a registered tools
            // element is not added to any list.
            var parentKey = typeof(DiagramEditableSettingsToolsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramEditableSettingsToolsTagHelper)context.Items[parentKey]).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            Add(result, "name", Name);
            if (Step.HasValue)
            {
                // HasValue is true here, so the stored object is the boxed double itself, e.g.
                // step="90" gives "step": 90.
                result["step"] = Step;
            }
            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                // The dictionary is stored by reference under the key "attributes", not
                // "htmlAttributes"; a null or empty dictionary is left out.
                result["attributes"] = HtmlAttributes;
            }
            if (Buttons != null && Buttons.Buttons.Any())
            {
                // One dictionary per button, built eagerly with ToList; a buttons child holding no
                // buttons writes nothing.
                result["buttons"] = Buttons.Buttons.Select(button => button.Serialize()).ToList();
            }
            if (Click.HasValue())
            {
                // Click and Toggle go through CreateHandler rather than being written as plain
                // strings like the other text options.
                result["click"] = CreateHandler(Click);
            }
            if (Enable.HasValue)
            {
                result["enable"] = Enable;
            }
            Add(result, "group", Group);
            Add(result, "icon", Icon);
            Add(result, "id", Id);
            Add(result, "imageUrl", ImageUrl);
            if (MenuButtons != null && MenuButtons.MenuButtons.Any())
            {
                result["menuButtons"] = MenuButtons.MenuButtons.Select(button => button.Serialize()).ToList();
            }
            Add(result, "overflow", Overflow);
            if (Primary.HasValue)
            {
                result["primary"] = Primary;
            }
            if (Selected.HasValue)
            {
                result["selected"] = Selected;
            }
            Add(result, "showIcon", ShowIcon);
            Add(result, "showText", ShowText);
            Add(result, "spriteCssClass", SpriteCssClass);
            // TemplateId takes precedence, and Template is then ignored. The template becomes a
            // handler whose name is a jQuery call reading the HTML of the element named by
            // IdPrefix followed by TemplateId, e.g. TemplateId "tpl" gives
            // jQuery('{IdPrefix}tpl').html() with IdPrefix's value in place of the braces.
            if (TemplateId.HasValue())
            {
                result["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId) };
            }
            else
            {
                Add(result, "template", Template);
            }
            Add(result, "text", Text);
            if (Togglable.HasValue)
            {
                result["togglable"] = Togglable;
            }
            if (Toggle.HasValue())
            {
                result["toggle"] = CreateHandler(Toggle);
            }
            Add(result, "type", Type);
            Add(result, "url", Url);

            return result;
        }

        /// <summary>
        /// Writes the key only when HasValue() reports a value for the string; an entry already
        /// under that key is overwritten.
        /// </summary>
        private static void Add(Dictionary<string, object> result, string key, string value)
        {
            if (value.HasValue())
            {
                result[key] = value;
            }
        }
    }
}
