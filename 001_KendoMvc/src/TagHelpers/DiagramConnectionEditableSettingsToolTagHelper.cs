namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;

    using Kendo.Mvc.UI;
    using Kendo.Mvc.Extensions;

    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The tag helper for <see cref="DiagramConnectionEditableSettingsTool"/>.
    /// </summary>
    [HtmlTargetElement("tool", ParentTag = "tools", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    [RestrictChildren("buttons", "menu-buttons")]
    public class DiagramConnectionEditableSettingsToolTagHelper : TagHelperCollectionItemBase, ITemplateComponent
    {
        /// <summary>
        /// Key that SerializeTemplates looks up in Templates. It must match the name the overflow
        /// template is stored under, or that template is silently left out.
        /// </summary>
        private const string OverflowTemplateName = "overflow-template";

        /// <summary>
        /// Key that SerializeTemplates looks up in Templates for the main tool template. A
        /// different stored name means no "template" entry is produced.
        /// </summary>
        private const string TemplateName = "tools-template";

        /// <summary>
        /// Represents the names and templates of descendants within this component that have templates. This property is for internal use.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagramConnectionEditableSettingsToolTagHelper"/> class.
        /// </summary>
        public DiagramConnectionEditableSettingsToolTagHelper()
           : base()
        {
        }

        /// <summary>
        /// Synchronously executes the <see cref="T:Microsoft.AspNetCore.Razor.TagHelpers.TagHelper"/> with the given <paramref name="context"/> and <paramref name="output"/>.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds itself to its parent <see cref="T:Microsoft.AspNetCore.Razor.TagHelpers.TagHelper"/>.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The tool registers with the enclosing tools tag, which it finds by that tag's type
            // key in context.Items. With no such entry the tool is added nowhere, and none of its
            // settings reach the output.
            var tagHelperType = typeof(DiagramConnectionEditableSettingsToolsTagHelper);

            if (context.Items.ContainsKey(tagHelperType))
            {
                var tagHelper = context.Items[tagHelperType] as DiagramConnectionEditableSettingsToolsTagHelper;

                // Each tool appends itself, so the tools appear in the order their tags are
                // processed.
                tagHelper.Add(this);
            }
        }

        /// <summary>
        /// Serializes the <see cref="DiagramConnectionEditableSettingsToolTagHelper"/> instance.
        /// </summary>
        /// <returns>A dictionary containing the serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Returns only the attribute-driven settings. The entries taken from Templates are
            // built separately by SerializeTemplates.
            return SerializeSettings();
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Name">Name</see> property.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.HtmlAttributes">HtmlAttributes</see> property.
        /// </summary>
        public IDictionary<string, object> HtmlAttributes
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Buttons">Buttons</see> property.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionEditableSettingsToolButtonsTagHelper Buttons
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Click">Click</see> property.
        /// </summary>
        public string Click
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Enable">Enable</see> property.
        /// </summary>
        public bool? Enable
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Group">Group</see> property.
        /// </summary>
        public string Group
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Icon">Icon</see> property.
        /// </summary>
        public string Icon
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Id">Id</see> property.
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.ImageUrl">ImageUrl</see> property.
        /// </summary>
        public string ImageUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.MenuButtons">MenuButtons</see> property.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionEditableSettingsToolMenuButtonsTagHelper MenuButtons
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Overflow">Overflow</see> property.
        /// </summary>
        public string Overflow
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.OverflowTemplate">OverflowTemplate</see> property.
        /// </summary>
        public string OverflowTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.OverflowTemplateId">OverflowTemplateId</see> property.
        /// </summary>
        public string OverflowTemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.OverflowTemplateView">OverflowTemplateView</see> property.
        /// </summary>
        public IHtmlContent OverflowTemplateView
        {
            get
            {
                // In effect write-only. The setter converts the view and keeps nothing of its own,
                // so reading always gives null.
                return null;
            }
            set
            {
                // Overwrites OverflowTemplate, so whichever of the two is assigned last is the one
                // serialized.
                OverflowTemplate = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.OverflowTemplateHandler">OverflowTemplateHandler</see> property.
        /// </summary>
        public string OverflowTemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Primary">Primary</see> property.
        /// </summary>
        public bool? Primary
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Selected">Selected</see> property.
        /// </summary>
        public bool? Selected
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.ShowIcon">ShowIcon</see> property.
        /// </summary>
        public string ShowIcon
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.ShowText">ShowText</see> property.
        /// </summary>
        public string ShowText
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.SpriteCssClass">SpriteCssClass</see> property.
        /// </summary>
        public string SpriteCssClass
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Template">Template</see> property.
        /// </summary>
        public string Template
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.TemplateId">TemplateId</see> property.
        /// </summary>
        public string TemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.TemplateView">TemplateView</see> property.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get
            {
                // Always null, because the setter stores its result in Template instead.
                return null;
            }
            set
            {
                // Overwrites Template, so whichever of Template and TemplateView is assigned last
                // is the one serialized.
                Template = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.TemplateHandler">TemplateHandler</see> property.
        /// </summary>
        public string TemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Text">Text</see> property.
        /// </summary>
        public string Text
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Togglable">Togglable</see> property.
        /// </summary>
        public bool? Togglable
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Toggle">Toggle</see> property.
        /// </summary>
        public string Toggle
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Type">Type</see> property.
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the <see cref="DiagramConnectionEditableSettingsTool.Url">Url</see> property.
        /// </summary>
        public string Url
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the client option dictionary with camelCase keys. A key is added only when its
        /// property is set, so an unset property leaves the key out entirely rather than sending
        /// null. A tool with nothing set serializes to an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var serialized = new Dictionary<string, object>();

            if (this.Name.HasValue())
            {
                serialized["name"] = this.Name;
            }

            // An empty attribute dictionary is treated like null and adds no "attributes" key.
            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                serialized["attributes"] = this.HtmlAttributes;
            }

            if (Buttons != null)
            {
                // This is a deferred query. Any() enumerates it once, and every later read of the
                // stored value runs Serialize on each button again.
                var buttons = Buttons.Select(i => i.Serialize());

                // A buttons tag without children leaves the key out instead of sending an empty
                // list.
                if (buttons.Any())
                {
                    serialized["buttons"] = buttons;
                }
            }

            if (this.Click.HasValue())
            {
                // Click holds handler text. It goes through CreateHandler rather than being stored
                // as a plain string.
                serialized["click"] = CreateHandler(this.Click);
            }

            // Nullable flag: an explicit false is still written, and only an unset value is
            // omitted.
            if (this.Enable.HasValue)
            {
                serialized["enable"] = this.Enable;
            }

            if (this.Group.HasValue())
            {
                serialized["group"] = this.Group;
            }

            if (this.Icon.HasValue())
            {
                serialized["icon"] = this.Icon;
            }

            if (this.Id.HasValue())
            {
                serialized["id"] = this.Id;
            }

            if (this.ImageUrl.HasValue())
            {
                serialized["imageUrl"] = this.ImageUrl;
            }

            if (MenuButtons != null)
            {
                // Deferred like the buttons query above. It is re-run each time the stored value
                // is enumerated.
                var menuButtons = MenuButtons.Select(i => i.Serialize());

                if (menuButtons.Any())
                {
                    serialized["menuButtons"] = menuButtons;
                }
            }

            if (this.Overflow.HasValue())
            {
                serialized["overflow"] = this.Overflow;
            }

            // Precedence is OverflowTemplateId, then inline OverflowTemplate, then
            // OverflowTemplateHandler, and only the first non-empty one is written. For example,
            // with IdPrefix "#" and OverflowTemplateId "tpl", the handler name is
            // jQuery('#tpl').html(), so the markup is read from that page element.
            if (!string.IsNullOrEmpty(this.OverflowTemplateId))
            {
                serialized["overflowTemplate"] = new ClientHandlerDescriptor() { HandlerName = string.Format("jQuery('{0}{1}').html()", this.IdPrefix, this.OverflowTemplateId) };
            }
            else if (!string.IsNullOrEmpty(this.OverflowTemplate))
            {
                // Inline markup is sent as a plain string, not as a handler descriptor.
                serialized["overflowTemplate"] = this.OverflowTemplate;
            }
            else if (!string.IsNullOrEmpty(this.OverflowTemplateHandler))
            {
                // The handler name is passed through unchanged.
                serialized["overflowTemplate"] = new ClientHandlerDescriptor() { HandlerName = this.OverflowTemplateHandler };
            }

            if (this.Primary.HasValue)
            {
                serialized["primary"] = this.Primary;
            }

            if (this.Selected.HasValue)
            {
                serialized["selected"] = this.Selected;
            }

            if (this.ShowIcon.HasValue())
            {
                serialized["showIcon"] = this.ShowIcon;
            }

            if (this.ShowText.HasValue())
            {
                serialized["showText"] = this.ShowText;
            }

            if (this.SpriteCssClass.HasValue())
            {
                serialized["spriteCssClass"] = this.SpriteCssClass;
            }

            // Same three-way precedence as overflowTemplate. A TemplateId shadows both Template
            // and anything set through TemplateView.
            if (!string.IsNullOrEmpty(this.TemplateId))
            {
                serialized["template"] = new ClientHandlerDescriptor() { HandlerName = string.Format("jQuery('{0}{1}').html()", this.IdPrefix, this.TemplateId) };
            }
            else if (!string.IsNullOrEmpty(this.Template))
            {
                serialized["template"] = this.Template;
            }
            else if (!string.IsNullOrEmpty(this.TemplateHandler))
            {
                serialized["template"] = new ClientHandlerDescriptor() { HandlerName = this.TemplateHandler };
            }

            if (this.Text.HasValue())
            {
                serialized["text"] = this.Text;
            }

            if (this.Togglable.HasValue)
            {
                serialized["togglable"] = this.Togglable;
            }

            if (this.Toggle.HasValue())
            {
                // Like Click, Toggle is turned into a handler rather than sent as text.
                serialized["toggle"] = this.CreateHandler(this.Toggle);
            }

            if (this.Type.HasValue())
            {
                serialized["type"] = this.Type;
            }

            if (this.Url.HasValue())
            {
                serialized["url"] = this.Url;
            }

            return serialized;
        }

        /// <summary>
        /// Emits the entries collected in Templates as handler descriptors named by the stored
        /// values. The keys are the same as those in SerializeSettings, so anything merging the two
        /// dictionaries decides which source wins for "template" and "overflowTemplate".
        /// </summary>
        public Dictionary<string, object> SerializeTemplates()
        {
            var serialized = new Dictionary<string, object>();

            string overflowTemplate;
            // A missing key just skips the entry. An empty Templates dictionary yields an empty
            // result.
            if (this.Templates.TryGetValue(OverflowTemplateName, out overflowTemplate))
            {
                serialized["overflowTemplate"] = new ClientHandlerDescriptor() { HandlerName = overflowTemplate };
            }

            string template;
            if (this.Templates.TryGetValue(TemplateName, out template))
            {
                serialized["template"] = new ClientHandlerDescriptor() { HandlerName = template };
            }

            return serialized;
        }
    }
}
