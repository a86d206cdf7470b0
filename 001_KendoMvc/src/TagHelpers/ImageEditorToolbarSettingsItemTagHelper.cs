/*
 * Maps one `item` tag inside a toolbar's `items` list to a dictionary of toolbar item options.
 * While processing, each item adds itself to the enclosing items collection found in the shared
 * context. `SerializeSettings` emits only the options that were set, choosing one template source
 * and one icon form when several are given. `SerializeTemplates` separately emits a template
 * registered in `Templates` under the items-template key.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Html;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("item", ParentTag = "items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class ImageEditorToolbarSettingsItemTagHelper : TagHelperCollectionItemBase, ITemplateComponent
    {
        /// <summary>
        /// Keyed template content for this item. `SerializeTemplates` reads only the entry named by
        /// `TemplateName`.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        private const string TemplateName = "items-template";

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Appends this item to the `ImageEditorToolbarSettingsItemsTagHelper` registered in the
        /// context. Without that entry, the item is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ImageEditorToolbarSettingsItemsTagHelper);

            if (context.Items.ContainsKey(key))
            {
                ((ImageEditorToolbarSettingsItemsTagHelper)context.Items[key]).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Type { get; set; }

        public string Overflow { get; set; }

        public string Click { get; set; }

        public string Command { get; set; }

        public string Options { get; set; }

        public string Name { get; set; }

        public bool? Togglable { get; set; }

        public string Text { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        /// <summary>
        /// Write-only in effect. Setting it renders the partial view to a string and overwrites
        /// `Template`, while reading always gives null.
        /// </summary>
        public IHtmlContent TemplateView {
            get {
                return null;
            }

            set {
                Template = value.PartialViewToString();
            }
        }
        public string TemplateHandler { get; set; }

        public string ShowText { get; set; }

        public bool? Primary { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }

        public bool? Enable { get; set; }

        public bool? Hidden { get; set; }

        public string SpriteCssClass { get; set; }

        public string ImageUrl { get; set; }

        public string ShowIcon { get; set; }

        /// <summary>
        /// The plain `icon` attribute. When set, it takes precedence over `IconSettings`.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Filled by a child `icon` tag rather than by an attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public ImageEditorToolbarItemIconSettingsTagHelper IconSettings { get; set; }

        public string Id { get; set; }

        /// <summary>
        /// Builds the client option dictionary. Each property produces a key only when it has a
        /// value, and event names such as `Click` are wrapped through `CreateHandler` instead of
        /// being emitted as strings.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (Overflow.HasValue())
            {
                settings["overflow"] = Overflow;
            }

            if (Click.HasValue())
            {
                settings["click"] = CreateHandler(Click);
            }

            if (Command.HasValue())
            {
                settings["command"] = Command;
            }

            if (Options.HasValue())
            {
                settings["options"] = Options;
            }

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Togglable.HasValue)
            {
                settings["togglable"] = Togglable;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            // Only one template source is emitted, in the order `TemplateId`, then `Template`,
            // then `TemplateHandler`. For example, `TemplateId` "tpl" yields a handler named
            // `jQuery('` followed by `IdPrefix`, "tpl" and `').html()`, so the template is read
            // from the page element when the script runs, and any `Template` value is ignored.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            if (ShowText.HasValue())
            {
                settings["showText"] = ShowText;
            }

            if (Primary.HasValue)
            {
                settings["primary"] = Primary;
            }

            // A null or empty attribute dictionary is skipped, so no empty `attributes` object is
            // sent.
            if (HtmlAttributes?.Any() == true)
            {
                settings["attributes"] = HtmlAttributes;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Hidden.HasValue)
            {
                settings["hidden"] = Hidden;
            }

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (ShowIcon.HasValue())
            {
                settings["showIcon"] = ShowIcon;
            }

            // The string icon wins. The nested icon settings are used only when no string is
            // given, and only if their serialization produced at least one key.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();

                if (iconSettings.Any())
                {
                    settings["icon"] = iconSettings;
                }
            }

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            return settings;
        }

        /// <summary>
        /// Returns a `template` handler built from the `items-template` entry if one exists,
        /// otherwise an empty dictionary. This is independent of the template chosen in
        /// `SerializeSettings`.
        /// </summary>
        public Dictionary<string, object> SerializeTemplates()
        {
            var templates = new Dictionary<string, object>();

            if (Templates.TryGetValue(TemplateName, out var template))
            {
                templates.Add("template", new ClientHandlerDescriptor
                {
                    HandlerName = template
                });
            }

            return templates;
        }
    }
}
