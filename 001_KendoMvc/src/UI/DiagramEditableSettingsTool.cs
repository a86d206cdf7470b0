/*
 * Converts one diagram toolbar tool's configuration into a dictionary of camelCase option keys.
 * Scalar and string properties are copied only when set. Buttons and MenuButtons become sequences
 * of their items' own Serialize results. The Template and OverflowTemplate groups each resolve to
 * at most one template entry. Template ids are joined with the owning Diagram's IdPrefix into a
 * jQuery expression, so Diagram must be assigned before Serialize whenever TemplateId or
 * OverflowTemplateId is non-empty. A tool with nothing set yields an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableSettingsTool<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class 
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name
        {
            get; set;
        }

        /// <summary>
        /// Step is copied as given; no sign or range check is done here.
        /// </summary>
        public double? Step
        {
            get; set;
        }

        /// <summary>
        /// The HTML attributes of the tool. 
        /// </summary>
        public IDictionary<string, object> HtmlAttributes
        {
            get;
            set;
        }

        /// <summary>
        /// Click and Toggle are written as the descriptor object itself, and only when it is
        /// non-null and its HasValue check returns true.
        /// </summary>
        public ClientHandlerDescriptor Click
        {
            get; set;
        }

        public bool? Enable
        {
            get; set;
        }

        public string Group
        {
            get; set;
        }

        public string Icon
        {
            get; set;
        }

        public string Id
        {
            get; set;
        }

        public string ImageUrl
        {
            get; set;
        }

        public string Overflow
        {
            get; set;
        }

        /// <summary>
        /// There are three ways to give the overflow template. SerializeSettings uses the first
        /// non-empty one, in the order OverflowTemplateId, OverflowTemplateHandler,
        /// OverflowTemplate.
        /// </summary>
        public string OverflowTemplate { get; set; }
        public string OverflowTemplateId { get; set; }
        public string OverflowTemplateHandler { get; set; }

        public bool? Primary
        {
            get; set;
        }

        public bool? Selected
        {
            get; set;
        }

        public string ShowIcon
        {
            get; set;
        }

        public string ShowText
        {
            get; set;
        }

        public string SpriteCssClass
        {
            get; set;
        }

        /// <summary>
        /// These are resolved like the overflow template group: TemplateId first, then
        /// TemplateHandler, then the raw Template string.
        /// </summary>
        public string Template { get; set; }
        public string TemplateId { get; set; }
        public string TemplateHandler { get; set; }

        /// <summary>
        /// The text that will be displayed on the tool. 
        /// </summary>
        public string Text
        {
            get; set;
        }

        public bool? Togglable
        {
            get; set;
        }

        public ClientHandlerDescriptor Toggle
        {
            get; set;
        }

        public string Type
        {
            get; set;
        }

        public string Url
        {
            get; set;
        }

        public Diagram<TShapeModel, TConnectionModel> Diagram
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> options = new Dictionary<string, object>();
            
            if (Name != null && Name.HasValue())
            {
                options["name"] = Name;
            };

            if (Step.HasValue)
            {
                options["step"] = Step;
            };

            // The caller's attributes dictionary is stored by reference, so later changes to it
            // show up in the output. A null or empty dictionary is skipped.
            if (HtmlAttributes?.Any() == true)
            {
               options["attributes"] = HtmlAttributes;
            };

            // Select is deferred, so Any runs Serialize on the first button only. The stored value
            // is the query itself, which runs every button's Serialize again each time the output
            // is enumerated, reflecting the Buttons list at that moment. An empty list leaves
            // buttons out, and a null Buttons would throw here.
            IEnumerable<Dictionary<string, object>> buttonsSerialized = Buttons.Select(i => i.Serialize());
            if (buttonsSerialized.Any())
            {
                options["buttons"] = buttonsSerialized;
            }

            if (Click?.HasValue() == true)
            {
                options["click"] = Click;
            };

            if (Enable.HasValue)
            {
                options["enable"] = Enable;
            };

            if (Group != null && Group.HasValue())
            {
                options["group"] = Group;
            };

            if (Icon != null && Icon.HasValue())
            {
                options["icon"] = Icon;
            };

            if (Id != null && Id.HasValue())
            {
                options["id"] = Id;
            };

            if (ImageUrl != null && ImageUrl.HasValue())
            {
                options["imageUrl"] = ImageUrl;
            };

            IEnumerable<Dictionary<string, object>> menuButtonsSerialized = MenuButtons.Select(i => i.Serialize());
            if (menuButtonsSerialized.Any())
            {
                options["menuButtons"] = menuButtonsSerialized;
            }

            if (Overflow != null && Overflow.HasValue())
            {
                options["overflow"] = Overflow;
            };

            // string.IsNullOrEmpty lets an empty id fall through to the next choice. For
            // OverflowTemplateId tpl, the handler name becomes jQuery(' followed by the Diagram's
            // IdPrefix, tpl and ').html(), so the template is the inner HTML of that element. A
            // handler name is emitted as a descriptor, while a raw OverflowTemplate is written as
            // plain text.
            if (!string.IsNullOrEmpty(OverflowTemplateId))
            {
                options["overflowTemplate"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('{Diagram.IdPrefix}{OverflowTemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(OverflowTemplateHandler))
            {
                options["overflowTemplate"] = new ClientHandlerDescriptor { HandlerName = OverflowTemplateHandler };
            } 
            else if (!string.IsNullOrEmpty(OverflowTemplate))
            {
                options["overflowTemplate"] = OverflowTemplate;
            }

            if (Primary.HasValue)
            {
                options["primary"] = Primary;
            };

            if (Selected.HasValue)
            {
                options["selected"] = Selected;
            };

            if (ShowIcon != null && ShowIcon.HasValue())
            {
                options["showIcon"] = ShowIcon;
            };

            if (ShowText != null && ShowText.HasValue())
            {
                options["showText"] = ShowText;
            };

            if (SpriteCssClass != null && SpriteCssClass.HasValue())
            {
                options["spriteCssClass"] = SpriteCssClass;
            };

            // This uses the same precedence as the overflow template, and only the highest-ranked
            // value is written; for example, a TemplateId beats a Template string set alongside
            // it.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                options["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('{Diagram.IdPrefix}{TemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                options["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            } 
            else if (!string.IsNullOrEmpty(Template))
            {
                options["template"] = Template;
            }

            if (Text != null && Text.HasValue())
            {
                options["text"] = Text;
            };

            if (Togglable.HasValue)
            {
                options["togglable"] = Togglable;
            };

            if (Toggle?.HasValue() == true)
            {
                options["toggle"] = Toggle;
            };

            if (Type != null && Type.HasValue())
            {
                options["type"] = Type;
            };

            if (Url != null && Url.HasValue())
            {
                options["url"] = Url;
            };

            return options;
        }

        /// <summary>
        /// Both lists start empty and can be replaced through their setters. Each item is
        /// serialized by its own class when this tool is serialized.
        /// </summary>
        public List<DiagramEditableSettingsToolButton<TShapeModel, TConnectionModel>> Buttons { get; set; } = new List<DiagramEditableSettingsToolButton<TShapeModel, TConnectionModel>>();

        public List<DiagramEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>> MenuButtons { get; set; } = new List<DiagramEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>>();
    }
}
