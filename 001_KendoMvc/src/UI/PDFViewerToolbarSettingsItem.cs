/*
 * Describes one PDF viewer toolbar item and turns its options into a JSON dictionary. The
 * constructor can take a tool name, and it creates the icon settings, the attribute dictionary and
 * the click handler so that Serialize can read them without further setup. Serialize writes only
 * the options that are set. It chooses one template source by priority, and writes either a plain
 * icon name or the nested icon settings.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class PDFViewerToolbarSettingsItem : JsonObject
    {
        public PDFViewerToolbarSettingsItem(string toolName = null)
        {
            IconSettings = new PDFViewerToolbarItemIconSettings();
            HtmlAttributes = new Dictionary<string, object>();
            Click = new ClientHandlerDescriptor();
            // toolName defaults to null, which leaves Name unset unless it is assigned later.
            Name = toolName;
        }

        public string Type
        {
            get;
            set;
        }

        public string Overflow
        {
            get;
            set;
        }

        public string Command
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public ClientHandlerDescriptor Click { get; set; } = new ClientHandlerDescriptor();

        public ClientHandlerDescriptor Toggle { get; set; } = new ClientHandlerDescriptor();

        public bool? Togglable
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

        public string Template
        {
            get;
            set;
        }

        public string TemplateId
        {
            get;
            set;
        }

        public string TemplateHandler
        {
            get;
            set;
        }

        public string ShowText
        {
            get;
            set;
        }

        public bool? Primary
        {
            get;
            set;
        }

        public IDictionary<string, object> HtmlAttributes
        {
            get;
            set;
        }

        public bool? Enable
        {
            get;
            set;
        }

        public bool? Hidden
        {
            get;
            set;
        }

        public string SpriteCssClass
        {
            get;
            set;
        }

        public string ImageUrl
        {
            get;
            set;
        }

        public string ShowIcon
        {
            get;
            set;
        }

        public PDFViewerToolbarItemIconSettings IconSettings
        {
            get;
            set;
        }

        public string Icon
        {
            get;
            set;
        }

        public string Id
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (Overflow.HasValue())
            {
                json["overflow"] = Overflow;
            }

            if (Command.HasValue())
            {
                json["command"] = Command;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            // Click and Toggle start as fresh descriptors. Each is written only when its own
            // HasValue() check passes, so an unassigned handler never reaches the output.
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Toggle.HasValue())
            {
                json["toggle"] = Toggle;
            }

            // Togglable, like the other nullable flags below, is written whenever it is set. False
            // is therefore sent explicitly, while null leaves the key out.
            if (Togglable.HasValue)
            {
                json["togglable"] = Togglable;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            // Only one template source is used, in the priority order TemplateId, Template,
            // TemplateHandler. A TemplateId becomes a handler expression that reads the inner HTML
            // of the element with that id; for example, TemplateId "toolTpl" yields
            // jQuery('#toolTpl').html(). Template is sent as a plain string, and TemplateHandler
            // as a handler name.
            if (!string.IsNullOrEmpty(TemplateId))
            {   

                json["template"] = new ClientHandlerDescriptor {
                    HandlerName = string.Format("jQuery('#{0}').html()", TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                 json["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            if (ShowText.HasValue())
            {
                json["showText"] = ShowText;
            }

            if (Primary.HasValue)
            {
                json["primary"] = Primary;
            }

            // The attribute dictionary is emitted as "attributes" only when it is non-null and
            // non-empty, so the empty dictionary from the constructor adds nothing.
            if (HtmlAttributes != null && HtmlAttributes.Any())
            {
                json["attributes"] = HtmlAttributes;
            }

            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Hidden.HasValue){
                json["hidden"] = Hidden;
            }

            if (SpriteCssClass.HasValue())
            {
                json["spriteCssClass"] = SpriteCssClass;
            }

            if (ImageUrl.HasValue())
            {
                json["imageUrl"] = ImageUrl;
            }

            if (ShowIcon.HasValue())
            {
                json["showIcon"] = ShowIcon;
            }

            // When Icon has a value it takes precedence and IconSettings is ignored. For example,
            // Icon "print" writes icon: "print" even if IconSettings holds entries.
            if (Icon?.HasValue() ?? false)
            {
                json["icon"] = Icon;
            }
            else
            {
                // IconSettings must be non-null here, because ToJson is called on it directly. Its
                // dictionary is nested under "icon" only when it has entries.
                var icon = IconSettings.ToJson();

                if (icon.Any())
                {
                    json["icon"] = icon;
                }
            }

            if (Id.HasValue())
            {
                json["id"] = Id;
            }
        }
    }
}
