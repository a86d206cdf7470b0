/*
 * Renders a file upload. The markup comes from UploadHtmlBuilder, followed by WidgetBase's script
 * handling, and the script passes the options from Serialize to the client initializer. Serialize
 * copies the event handlers, then adds each option that holds a value. The async settings,
 * validation settings and initial file list are nested only when they produce something, so an
 * Upload with nothing configured sends just its events.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A file upload: a file input that sends the chosen files (asynchronously when save and remove URLs are set).
    /// </summary>
    public class Upload : WidgetBase, IFormEditor
    {
        public Upload(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Async = new UploadAsyncSettings();
            Validation = new UploadValidationSettings();
            // These three are created here and are read-only, so views configure them in place and
            // Serialize never meets null.
            Files = new List<UploadFile>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? Multiple { get; set; }

        public bool? Enabled { get; set; }

        public bool? ShowFileList { get; set; }

        public bool? Directory { get; set; }

        public bool? DirectoryDrop { get; set; }

        public string DropZone { get; set; }

        public UploadAsyncSettings Async { get; private set; }

        public UploadValidationSettings Validation { get; private set; }

        public List<UploadFile> Files { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events keeps the keys added below out of the widget's own event dictionary.
            var json = new Dictionary<string, object>(Events);

            if (Multiple.HasValue)
            {
                json["multiple"] = Multiple;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (ShowFileList.HasValue)
            {
                json["showFileList"] = ShowFileList;
            }

            if (Directory.HasValue)
            {
                json["directory"] = Directory;
            }

            if (DirectoryDrop.HasValue)
            {
                json["directoryDrop"] = DirectoryDrop;
            }

            if (DropZone.HasValue())
            {
                json["dropZone"] = DropZone;
            }

            // An async section with nothing set yields an empty dictionary and is left out, so the
            // upload stays synchronous on the client side.
            var async = Async.ToJson();
            if (async.Any())
            {
                json["async"] = async;
            }

            var validation = Validation.ToJson();
            if (validation.Any())
            {
                json["validation"] = validation;
            }

            if (Files.Any())
            {
                // Select is lazy: each file's ToJson runs when the result is enumerated during
                // script output, not at this point.
                json["files"] = Files.Select(item => item.ToJson());
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The widget name passed here selects the client Upload initializer. The base call
            // adds nothing, since WidgetBase's version is empty.
            writer.Write(Initializer.Initialize(Selector, "Upload", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder produces the markup, and the base call then writes or defers the script
            // after it.
            new Kendo.Mvc.UI.Html.UploadHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
