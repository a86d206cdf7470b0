/*
 * Renders the server side of an image editor: an empty div carrying the id and HTML attributes,
 * plus a script that starts the client ImageEditor on it. The constructor creates the messages,
 * save-as and toolbar settings so that Serialize can call ToJson on each without checking for
 * null. Serialize starts from a copy of the event handlers and adds only the options that were
 * set, so anything unset falls back to the client default. The initialization script passes that
 * dictionary to the initializer with the widget's selector.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Kendo.Mvc.Extensions;

using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    public class ImageEditor : WidgetBase
    {
        public ImageEditor(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            Messages = new ImageEditorMessagesSettings();
            SaveAs = new ImageEditorSaveAsSettings();
            Toolbar = new ImageEditorToolbarSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public ImageEditorMessagesSettings Messages { get; private set; }

        public ImageEditorSaveAsSettings SaveAs { get; private set; }

        public ImageEditorToolbarSettings Toolbar { get; private set; }

        /// <summary>
        /// The image the editor opens with.
        /// </summary>
        public string ImageUrl { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // A copy, so the added options never end up in the Events dictionary.
            var json = new Dictionary<string, object>(Events);

            if (ImageUrl.HasValue())
            {
                json["imageUrl"] = ImageUrl;
            }

            if (Width.HasValue())
            {
                json["width"] = Width;
            }

            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            // Each group of settings is written only when something in it was set; a toolbar
            // that was switched off is written as false.
            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            var saveAs = SaveAs.ToJson();
            if (saveAs.Any())
            {
                json["saveAs"] = saveAs;
            }

            // A disabled toolbar is written as false whatever items it has; an enabled toolbar
            // with nothing set leaves the key out.
            if (!Toolbar.Enabled)
            {
                json["toolbar"] = false;
            }
            else
            {
                var toolbar = Toolbar.ToJson();
                if (toolbar.Any())
                {
                    json["toolbar"] = toolbar;
                }
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // This widget's script is written before the one the base class adds.
            writer.Write(Initializer.Initialize(Selector, "ImageEditor", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // HtmlAttributes are applied after the id, so an "id" entry among them replaces it,
            // since Attribute matches keys without regard to case.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
