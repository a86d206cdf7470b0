/*
 * Renders the ActionSheet widget as an empty div and emits the script that initializes it on the
 * client with the options gathered here. Serialize starts from the base settings and adds each
 * option only when it was set. Templates resolve by a fixed precedence, and items and action
 * buttons are projected through their own ToJson. The start button and animation are included only
 * when they produce content or animation is disabled. WriteInitializationScript calls Serialize,
 * so every option must be configured before the script is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The ActionSheet widget: its element and the client options that were set.
    /// </summary>
    public class ActionSheet : WidgetBase
    {
        /// <summary>
        /// Creates the lists and nested settings up front so Serialize can test them with Any() or
        /// ToJson() without null checks. Their setters are private, so callers fill them rather
        /// than replace them.
        /// </summary>
        public ActionSheet(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Items = new List<ActionSheetItem>();
            ActionButtons = new List<ActionSheetActionButton>();
            StartButton = new ActionSheetStartButtonSettings();
            Animation = new PopupAnimation();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Title { get; set; }

        public string Subtitle { get; set; }

        public bool? Adaptive { get; set; }

        public bool? CloseButton { get; set; }

        public bool? CloseOnClick { get; set; }

        public bool? Fullscreen { get; set; }

        public string ContentTemplate { get; set; }

        public string ContentTemplateId { get; set; }

        public string ContentTemplateHandler { get; set; }

        public string FooterTemplate { get; set; }

        public string FooterTemplateId { get; set; }

        public string FooterTemplateHandler { get; set; }

        public List<ActionSheetItem> Items { get; private set; }

        public List<ActionSheetActionButton> ActionButtons { get; private set; }

        public ActionSheetStartButtonSettings StartButton { get; private set; }

        public ActionButtonsAlignment? ActionButtonsAlignment { get; set; }

        public ActionButtonsOrientation? ActionButtonsOrientation { get; set; }

        public PopupAnimation Animation { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // This widget's initializer call is written before whatever the base class writes.
            writer.Write(Initializer.Initialize(Selector, "ActionSheet", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Options are added on top of the dictionary the base class builds.
            var settings = base.Serialize();

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }
            if (Subtitle.HasValue())
            {
                settings["subtitle"] = Subtitle;
            }
            // Flags are written whenever set, so an explicit false such as CloseOnClick = false
            // reaches the client.
            if (Adaptive.HasValue)
            {
                settings["adaptive"] = Adaptive;
            }
            if (CloseButton.HasValue)
            {
                settings["closeButton"] = CloseButton;
            }
            if (CloseOnClick.HasValue)
            {
                settings["closeOnClick"] = CloseOnClick;
            }
            if (Fullscreen.HasValue)
            {
                settings["fullscreen"] = Fullscreen;
            }
            // The template id wins over the handler, the handler over the inline template.
            if (ContentTemplateId.HasValue())
            {
                // When IsInClientTemplate is true, the selector's hash is written escaped. With
                // ContentTemplateId "content" this gives jQuery('\#content').html(); otherwise it
                // gives jQuery('#content').html().
                settings["contentTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IsInClientTemplate ? @"\#" : "#", ContentTemplateId) };
            }
            else if (ContentTemplateHandler.HasValue())
            {
                settings["contentTemplate"] = new ClientHandlerDescriptor { HandlerName = ContentTemplateHandler };
            }
            else if (ContentTemplate.HasValue())
            {
                settings["contentTemplate"] = ContentTemplate;
            }

            // The template id wins over the handler, the handler over the inline template.
            if (FooterTemplateId.HasValue())
            {
                settings["footerTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IsInClientTemplate ? @"\#" : "#", FooterTemplateId) };
            }
            else if (FooterTemplateHandler.HasValue())
            {
                settings["footerTemplate"] = new ClientHandlerDescriptor { HandlerName = FooterTemplateHandler };
            }
            else if (FooterTemplate.HasValue())
            {
                settings["footerTemplate"] = FooterTemplate;
            }

            if (Items.Any())
            {
                // Select is deferred, so each item's ToJson runs only when the sequence is
                // enumerated, and changes to Items made before that point still appear.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            if (ActionButtons.Any())
            {
                settings["actionButtons"] = ActionButtons.Select(item => item.ToJson());
            }
            var startButtonJson = StartButton.ToJson();
            // The start button is nested only when its JSON has at least one entry.
            if (startButtonJson.Count > 0)
            {
                settings["startButton"] = startButtonJson;
            }
            if (ActionButtonsAlignment.HasValue)
            {
                settings["actionButtonsAlignment"] = ActionButtonsAlignment.Serialize();
            }
            if (ActionButtonsOrientation.HasValue)
            {
                settings["actionButtonsOrientation"] = ActionButtonsOrientation.Serialize();
            }
            var animation = Animation.ToJson();
            // A non-empty result is expected to hold an animation key. Only that key's value is
            // stored, so the client receives it directly rather than inside a second animation
            // wrapper.
            if (animation.Any())
            {
                settings["animation"] = animation["animation"];
            }
            else if (!Animation.Enabled)
            {
                // Reached only when Animation has no options. If Enabled is false, the client gets
                // animation: false; if it is true, the key is omitted.
                settings["animation"] = false;
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // Writes an empty div that carries the widget id and the extra HTML attributes, before
            // the base class output.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
