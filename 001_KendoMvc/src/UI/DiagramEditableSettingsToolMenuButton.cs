/*
 * Serializes one entry of a tool's menu buttons into a dictionary that DiagramEditableSettingsTool
 * collects under menuButtons. It offers a narrower set of options than a regular tool button, with
 * no click, toggle, group or selection entries. Each property is copied only when set, so an entry
 * with nothing set yields an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>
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

        public bool? Enable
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

        public string SpriteCssClass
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

            // HtmlAttributes is written only when it is non-null with at least one entry, and that
            // same dictionary instance is stored in the output.
            if (HtmlAttributes?.Any() == true)
            {
               options["attributes"] = HtmlAttributes;
            };

            // Enable is kept whenever it has a value, so false is written explicitly.
            if (Enable.HasValue)
            {
                options["enable"] = Enable;
            };

            // Strings are skipped when null or when the HasValue extension rejects them; otherwise
            // they are stored unchanged.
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

            if (SpriteCssClass != null && SpriteCssClass.HasValue())
            {
                options["spriteCssClass"] = SpriteCssClass;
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
