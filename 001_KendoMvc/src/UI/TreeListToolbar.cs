using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Resources;
using Microsoft.AspNetCore.Html;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the toolbar item
    /// </summary>
    public class TreeListToolbar<T> where T : class
    {
        public string Type { get; set; }

        /// <summary>
        /// Builds the client configuration for one toolbar item. SerializeSettings runs first so
        /// that a plain Icon string takes precedence over IconSettings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            Dictionary<string, object> settings = SerializeSettings();

            // IconSettings is used only when no "icon" key exists yet, and only when it produced
            // at least one entry.
            if (!settings.ContainsKey("icon"))
            {
                var iconSettings = IconSettings.Serialize();
                if (iconSettings.Any())
                {
                    settings["icon"] = iconSettings;
                }
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            return settings;
        }

        /// <summary>
        /// Gets or sets the JavaScript function which will be excecuted when the command is clicked.
        /// </summary>
        public ClientHandlerDescriptor Click { get; set; }

        public TreeListToolbarIconSettings<T> IconSettings { get; } = new TreeListToolbarIconSettings<T>();

        /// <summary>
        /// Gets or sets the icon of the toolbar command.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Gets or sets the ImageClass of the toolbar command.
        /// </summary>
        /// <example>
        /// toolbar.ImageClass("pdf");
        /// </example>
        public string ImageClass { get; set; }

        /// <summary>
        /// Gets or sets the name of the toolbar command.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the template of the toolbar command.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Gets or sets the template Id of the toolbar command.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the template TemplateHandler of the toolbar command.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Gets or sets the text of the toolbar command.
        /// </summary>
        public string Text { get; set; }

        public TreeList<T> TreeList { get;  set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Click may be null, and the null-conditional treats null as not set.
            if (Click?.HasValue() ?? false)
            {
                settings["click"] = Click;
            }
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            if (ImageClass.HasValue())
            {
                settings["imageClass"] = ImageClass;
            }
            if (Name.HasValue())
            {
                settings["name"] = Name;
            }
            // The template sources are exclusive, in priority order TemplateId, TemplateHandler,
            // Template, and only the first present one is written. TemplateId makes the client
            // read an element's HTML: with IdPrefix "#" and TemplateId "tpl" the handler is
            // jQuery('#tpl').html(). TreeList must be assigned when TemplateId is used.
            if (TemplateId.HasValue())
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('{0}{1}').html()", TreeList.IdPrefix, TemplateId)
                };
            }
            else if (TemplateHandler.HasValue())
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }
            else
            {
                if (Template.HasValue())
                {
                    settings["template"] = Template;
                }
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            return settings;
        }
    }
}
