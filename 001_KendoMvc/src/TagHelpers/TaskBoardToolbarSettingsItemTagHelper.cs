using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The TagHelper used to configure the toolbar settings items.
    /// </summary>
    [HtmlTargetElement("item", ParentTag = "items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon", "item-template")]
    [SuppressTagRendering]
    public class TaskBoardToolbarSettingsItemTagHelper : TagHelperCollectionItemBase, ITemplateComponent
    {
        /// <summary>
        /// Key under which the item-template child stores its content in Templates; it must match
        /// the child tag name allowed above.
        /// </summary>
        private const string TemplateName = "item-template";

        /// <summary>
        /// Gets the templates.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        public TaskBoardToolbarSettingsItemTagHelper()
        {
        }

        /// <summary>
        /// Gets or sets the toolbar icon setting.
        /// </summary>
        [HtmlAttributeNotBound]
        public TaskBoardToolbarItemIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Processes the taskboard toolbar items tag.
        /// </summary>
        /// <param name="context">The current view context.</param>
        /// <param name="output">The generated HTML output.</param>
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Registers with the enclosing items tag only when that tag is in context.Items; an
            // item outside one is ignored.
            var key = typeof(TaskBoardToolbarSettingsItemsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                var toolbarSettingsItemsTagHelper = context.Items[key] as TaskBoardToolbarSettingsItemsTagHelper;
                toolbarSettingsItemsTagHelper.Add(this);
            }
        }

        /// <summary>
        /// Builds the client options: plain attributes first, then child-tag values, which
        /// overwrite the same keys.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            var iconSettings = IconSettings?.Serialize();
            // An empty icon settings result is skipped, so a plain icon attribute written by
            // SerializeSettings stays in place.
            if (iconSettings != null && iconSettings.Count > 0)
            {
                settings["icon"] = iconSettings;
            }

            // A nested item-template wins over template-id, template and template-handler, and its
            // value is sent as a handler name, not as markup.
            if (Templates.ContainsKey(TemplateName))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = Templates[TemplateName] };
            }

            return settings;
        }

        /// <summary>
        /// Gets or sets the `type` property.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the `overflow` property.
        /// </summary>
        public string Overflow { get; set; }

        /// <summary>
        /// Gets or sets the `click` property.
        /// </summary>
        public string Click { get; set; }

        /// <summary>
        /// Gets or sets the `command` property.
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Gets or sets the `options` property.
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// Gets or sets the `name` property.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the `togglable` property.
        /// </summary>
        public bool? Togglable { get; set; }

        /// <summary>
        /// Gets or sets the `text` property.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the `template` property.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Gets or sets the `template` property.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the `template` property based on a partial view.
        /// </summary>
        public IHtmlContent TemplateView
        {
            // Write-only in effect: reading always gives null, and setting renders the partial
            // into Template, replacing any earlier template text.
            get { return null; }
            set
            {
                Template = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Gets or sets the `template-handler` property.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Gets or sets the `showText` property.
        /// </summary>
        public string ShowText { get; set; }

        /// <summary>
        /// Gets or sets the `primary` property.
        /// </summary>
        public bool? Primary { get; set; }

        /// <summary>
        /// Gets or sets the `attributes` property.
        /// </summary>
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Gets or sets the `enable` property.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Gets or sets the `hidden` property.
        /// </summary>
        public bool? Hidden { get; set; }

        /// <summary>
        /// Gets or sets the `spriteCssClass` property.
        /// </summary>
        public string SpriteCssClass { get; set; }

        /// <summary>
        /// Gets or sets the `imageUrl` property.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// Gets or sets the `showIcon` property.
        /// </summary>
        public string ShowIcon { get; set; }

        /// <summary>
        /// Gets or sets the `icon` property.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Gets or sets the `id` property.
        /// </summary>
        public string Id { get; set; }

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
                // Click goes through CreateHandler instead of being copied as a string, unlike the
                // other text options.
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

            // Nullable flags are tested with HasValue, so an explicit false is still sent; only an
            // unset value is left out.
            if (Togglable.HasValue)
            {
                settings["togglable"] = Togglable;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            // Only one template source is used, in this order: template-id, template,
            // template-handler. With an IdPrefix of "#" and a template-id of "tpl", the handler is
            // jQuery('#tpl').html().
            if (TemplateId.HasValue())
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId) };
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }
            else if (TemplateHandler.HasValue())
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (ShowText.HasValue())
            {
                settings["showText"] = ShowText;
            }

            if (Primary.HasValue)
            {
                settings["primary"] = Primary;
            }

            // Attributes are left out when null or empty.
            if (HtmlAttributes != null && HtmlAttributes.Any())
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

            // This string is replaced in Serialize when the icon child yields non-empty settings.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            return settings;
        }
    }
}
