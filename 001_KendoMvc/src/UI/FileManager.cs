/*
 * Holds the file manager's options and its nested settings groups. On render it writes a div with
 * its id and attributes, plus an initialization script that carries the serialized options.
 * Serialize starts from the events, always adds the data source, adds the scalar options when they
 * are set, and adds each nested group only when that group's ToJson yields at least one key. The
 * constructor creates every group, and the settings are built only when the script is written, so
 * changes made to the groups before that point appear in the output.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The file manager: a div and the script that turns it into a file manager over its data
    /// source, with its toolbar, views, dialogs, breadcrumb, context menu, upload and texts.
    /// </summary>
    public class FileManager : WidgetBase
    {
        public FileManager(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            // Every group exists from construction and has a private setter, so Serialize can call
            // ToJson on each one without a null check.
            DataSource = new DataSource();
            Toolbar = new FileManagerToolbarSettings();
            Views = new FileManagerViewsSettings();
            Dialogs = new FileManagerDialogsSettings();
            Breadcrumb = new FileManagerBreadcrumbSettings();
            ContextMenu = new FileManagerContextMenuSettings();
            Upload = new FileManagerUploadSettings();
            Messages = new FileManagerMessagesSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        public FileManagerToolbarSettings Toolbar { get; private set; }

        public FileManagerViewsSettings Views { get; private set; }

        public FileManagerDialogsSettings Dialogs { get; private set; }

        public FileManagerBreadcrumbSettings Breadcrumb { get; private set; }

        public FileManagerContextMenuSettings ContextMenu { get; private set; }

        public FileManagerUploadSettings Upload { get; private set; }

        public FileManagerMessagesSettings Messages { get; private set; }

        /// <summary>
        /// The address files are uploaded to.
        /// </summary>
        public string UploadUrl { get; set; }

        /// <summary>
        /// The view shown first ("list" or "grid").
        /// </summary>
        public string InitialView { get; set; }

        /// <summary>
        /// A null height leaves the key out, so the client keeps its own default.
        /// </summary>
        public double? Height { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // The events are copied first, so any option key written below overwrites an event
            // entry with the same key.
            var json = new Dictionary<string, object>(Events);

            // The data source is written even when nothing in it was configured.
            json["dataSource"] = DataSource.ToJson();

            if (UploadUrl.HasValue())
            {
                json["uploadUrl"] = UploadUrl;
            }

            if (InitialView.HasValue())
            {
                json["initialView"] = InitialView;
            }

            if (Height.HasValue)
            {
                json["height"] = Height;
            }

            // Each group of settings is written only when something in it was set.
            var groups = new Dictionary<string, JsonObject>
            {
                ["toolbar"] = Toolbar,
                ["views"] = Views,
                ["dialogs"] = Dialogs,
                ["breadcrumb"] = Breadcrumb,
                ["contextMenu"] = ContextMenu,
                ["upload"] = Upload,
                ["messages"] = Messages
            };

            // For example, if only one message text was set, only "messages" is added and the
            // other six groups are left out of the result.
            foreach (var group in groups)
            {
                var settings = group.Value.ToJson();

                if (settings.Any())
                {
                    json[group.Key] = settings;
                }
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The settings are serialized at the moment the script is written, so anything changed
            // after construction but before this call is included.
            writer.Write(Initializer.Initialize(Selector, "FileManager", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The div has no children; only the id and the HTML attributes are written on it.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
