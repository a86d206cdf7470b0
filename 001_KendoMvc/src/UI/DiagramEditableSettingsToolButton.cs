/*
 * Serializes one button of a diagram toolbar tool into a dictionary that
 * DiagramEditableSettingsTool places in its buttons sequence. Each property is copied under its
 * camelCase key only when set: nullable values when they have a value, strings when non-null and
 * passing HasValue, Click and Toggle when non-null and passing their own HasValue, and
 * HtmlAttributes when it has at least one entry. A button with nothing set serializes to an empty
 * dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableSettingsToolButton<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class 
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The HTML attributes of the tool. 
        /// </summary>
        public IDictionary<string, object> HtmlAttributes
        {
            get;
            set;
        }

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

        public ClientHandlerDescriptor Toggle
        {
            get; set;
        }

        public bool? Togglable
        {
            get; set;
        }

        /// <summary>
        /// The text that will be displayed on the tool. 
        /// </summary>
        public string Text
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

            // The caller's dictionary is stored by reference, so entries added to HtmlAttributes
            // afterwards also appear in the output.
            if (HtmlAttributes?.Any() == true)
            {
               options["attributes"] = HtmlAttributes;
            };

            // The null-conditional call means a null descriptor is skipped instead of throwing,
            // and one whose HasValue check fails is skipped as well.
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

            // Selected is written whenever it has a value, so false is emitted as false rather
            // than omitted. The same holds for Enable and Togglable.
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

            // Toggle is added before togglable here, the reverse of DiagramEditableSettingsTool.
            // This changes only the key order in the dictionary, not which keys appear.
            if (Toggle?.HasValue() == true)
            {
                options["toggle"] = Toggle;
            };

            if (Togglable.HasValue)
            {
                options["togglable"] = Togglable;
            };

            if (Text != null && Text.HasValue())
            {
                options["text"] = Text;
            };

            if (Url != null && Url.HasValue())
            {
                options["url"] = Url;
            };

            return options;
        }
    }
}
