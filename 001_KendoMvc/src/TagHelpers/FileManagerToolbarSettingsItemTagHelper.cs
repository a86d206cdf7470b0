/*
 * Describes one toolbar item of a FileManager as tag attributes and turns them into a settings
 * dictionary with camel-case keys. AddSelfToParent hands the instance to the enclosing items tag
 * helper, found through context.Items, by calling its Add method. SerializeSettings writes a key
 * only for strings that are non-null and pass HasValue, for nullable values that have a value, and
 * for a non-empty attribute dictionary. Event names go through CreateHandler, and the template and
 * the icon each come from one of several sources with a fixed precedence. SerializeTemplates
 * separately exposes a template stored in the Templates dictionary under a fixed key.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Kendo UI TagHelper for FileManager.
    /// </summary>
    [Microsoft.AspNetCore.Razor.TagHelpers.HtmlTargetElement("item", ParentTag = "items", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
    [Microsoft.AspNetCore.Razor.TagHelpers.RestrictChildren("icon")]
    [SuppressTagRendering]
    public class FileManagerToolbarSettingsItemTagHelper : TagHelperCollectionItemBase, ITemplateComponent
    {
        /// <summary>
        /// Key under which SerializeTemplates looks up a template in Templates.
        /// </summary>
        const string TemplateName = "items-template";


        /// <summary>
        /// Not bound from markup; the dictionary is created with the instance and the property has
        /// no setter, so it is never null.
        /// </summary>
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Creates a new <see cref="FileManagerToolbarSettingsItemTagHelper"/> instance.
        /// </summary>
        public FileManagerToolbarSettingsItemTagHelper()
        {
        }

        /// <inheritdoc/>
        public override async System.Threading.Tasks.Task ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc/>
        protected override void AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext context)
        {
            var parentTagHelperType = typeof(FileManagerToolbarSettingsItemsTagHelper);
            // Without an enclosing items tag helper registered in context.Items, Add is not called
            // and the item belongs to no items collection.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as FileManagerToolbarSettingsItemsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Serializes the current instance of the <see cref="FileManagerToolbarSettingsItemTagHelper"/> class.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary />
        public string Type { get; set; }

        /// <summary />
        public string Overflow { get; set; }

        /// <summary />
        public string Click { get; set; }

        /// <summary />
        public string Command { get; set; }

        /// <summary />
        public string Options { get; set; }

        /// <summary />
        public string Name { get; set; }

        /// <summary />
        public bool? Togglable { get; set; }

        /// <summary />
        public string Text { get; set; }

        /// <summary />
        public string Template { get; set; }

        /// <summary />
        public string TemplateId { get; set; }

        /// <summary />
        public IHtmlContent TemplateView
        {
            get
            {
                // Reading always yields null; the property only serves as a way to assign
                // Template.
                return null;
            }
            set
            {
                // Assigning converts the content to a string and overwrites Template, so whichever
                // of Template or TemplateView is set last wins.
                this.Template = Kendo.Mvc.Extensions.HtmlContentExtensions.PartialViewToString(value);
            }
        }

        /// <summary />
        public string TemplateHandler { get; set; }

        /// <summary />
        public string ShowText { get; set; }

        /// <summary />
        public bool? Primary { get; set; }

        /// <summary />
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary />
        public bool? Enable { get; set; }

        /// <summary />
        public bool? Hidden { get; set; }

        /// <summary />
        public string SpriteCssClass { get; set; }

        /// <summary />
        public string ImageUrl { get; set; }

        /// <summary />
        public string ShowIcon { get; set; }

        /// <summary />
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeName("icon")]
        public string Icon { get; set; }
        /// <summary />
        [Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeNotBound]
        public FileManagerToolbarItemIconSettingsTagHelper IconSettings { get; set; }
        /// <summary />
        public string Id { get; set; }

        internal System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();

            // The null test comes before HasValue, so a null or rejected string simply leaves the
            // key out; the same pattern is used for every string property below.
            if (Type != null && Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (Overflow != null && Overflow.HasValue())
            {
                settings["overflow"] = Overflow;
            }
            if (Click != null && Click.HasValue())
            {
                // Click is a handler name, so it goes through CreateHandler rather than being
                // written as plain text like the other strings.
                settings["click"] = CreateHandler(Click);
            }
            if (Command != null && Command.HasValue())
            {
                settings["command"] = Command;
            }
            if (Options != null && Options.HasValue())
            {
                settings["options"] = Options;
            }
            if (Name != null && Name.HasValue())
            {
                settings["name"] = Name;
            }
            if (Togglable.HasValue)
                settings["togglable"] = Togglable;

            if (Text != null && Text.HasValue())
            {
                settings["text"] = Text;
            }
            // Template sources are tried in the order TemplateId, Template, TemplateHandler, and
            // only the first non-empty one is written. For a TemplateId of "itemTpl" the value is
            // a handler descriptor whose text is jQuery('{IdPrefix}itemTpl').html().
            if (!string.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId) };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // A TemplateHandler is used only when neither TemplateId nor Template is set, and
                // it is written as a handler name rather than as template text.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            if (ShowText != null && ShowText.HasValue())
            {
                settings["showText"] = ShowText;
            }
            if (Primary.HasValue)
                settings["primary"] = Primary;

            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                // The dictionary is stored as it is, and the key is left out when it is null or
                // has no entries.
                settings["attributes"] = HtmlAttributes;
            }
            if (Enable.HasValue)
                settings["enable"] = Enable;

            if (Hidden.HasValue)
                settings["hidden"] = Hidden;

            if (SpriteCssClass != null && SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }
            if (ImageUrl != null && ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }
            if (ShowIcon != null && ShowIcon.HasValue())
            {
                settings["showIcon"] = ShowIcon;
            }
            // A non-empty Icon string takes precedence; IconSettings is used only when Icon is
            // unset, and is written only if its own serialization produced at least one entry.
            if (Icon != null && Icon.HasValue())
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
            if (Id != null && Id.HasValue())
            {
                settings["id"] = Id;
            }

            return settings;
        }

        public System.Collections.Generic.Dictionary<string, object> SerializeTemplates()
        {
            var templates = new System.Collections.Generic.Dictionary<string, object>();
            // Returns an empty dictionary when no template was stored under TemplateName;
            // otherwise the stored string becomes the HandlerName of a descriptor under the
            // "template" key.
            if (Templates.TryGetValue(TemplateName, out string template))
            {
                templates["template"] = new ClientHandlerDescriptor { HandlerName = template };
            }
            return templates;
        }
    }
}
