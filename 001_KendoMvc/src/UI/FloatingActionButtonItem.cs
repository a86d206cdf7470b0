using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Fluent;
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the item of the FloatingActionButton.
    /// </summary>
    public class FloatingActionButtonItem : JsonObject
    {
        /// <summary>
        /// Both helpers are created up front so Serialize can use them without null checks. A null
        /// IconSettings would throw at ToJson when Icon has no value.
        /// </summary>
        public FloatingActionButtonItem()
        {
            IconSettings = new FloatingActionButtonItemIconSettings();
            Click = new ClientHandlerDescriptor();
        }

        /// <summary>
        /// Sets a value indicating if the item can accept events or not.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Sets a class name or list of class names to be applied to the element.
        /// </summary>
        public string CssClass { get; set; }

        /// <summary>
        /// Configures the Icon settings.
        /// </summary>
        public FloatingActionButtonItemIconSettings IconSettings { get; set; }

        /// <summary>
        /// Sets an icon which appears in the item.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Sets the text of the item.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// The template which is going to be shown on the item.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// The id of the template which is going to be shown on the item.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// The template handler which is going to be shown on the item.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Sets the item title which appears on hover.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Sets the Click event of the item.
        /// </summary>
        public ClientHandlerDescriptor Click { get; set; } = new ClientHandlerDescriptor();

        protected override void Serialize(IDictionary<string, object> json)
        {
            // This checks for a set value rather than for true, so an explicit false is still
            // sent.
            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (CssClass.HasValue())
            {
                json["cssClass"] = CssClass;
            }

            // An Icon string takes precedence. IconSettings are used only without it, and only if
            // they yield at least one key, so empty settings add no "icon".
            if (Icon != null && Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                IDictionary<string, object> iconJson = IconSettings.ToJson();
                if (iconJson.Any())
                {
                    json["icon"] = iconJson;
                }
            }

            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            // The template sources are exclusive. TemplateId wins over Template, which wins over
            // TemplateHandler. Later ones are ignored when an earlier one is set.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // The id becomes a client expression reading that element's HTML. For example,
                // TemplateId "fabTpl" gives jQuery('#fabTpl').html().
                json["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('#{TemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                json["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }
        }
    }
}
