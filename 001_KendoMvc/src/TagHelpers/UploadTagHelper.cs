/*
 * Handles two tags with one class. A kendo-upload tag renders a file input plus its Upload
 * initialization script. An upload-editor tag inside a form item renders nothing and hands its
 * serialized options to the enclosing editor container. ProcessAsync runs the async and files
 * children first, because both Serialize calls (the one for the editor and the one for the script)
 * read the Async and Files properties those children fill. TryAddAsEditor chooses the path: when
 * it finds a container, the tag is marked as a settings container and its output is suppressed.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-upload&gt; tag (a file input and its script), or &lt;upload-editor&gt; in a
    /// form item, which hands its options to the item instead of rendering.
    /// </summary>
    [HtmlTargetElement("kendo-upload")]
    [HtmlTargetElement("upload-editor", ParentTag = "form-item")]
    [RestrictChildren("async", "files")]
    public class UploadTagHelper : TagHelperBase, IKendoFormEditor
    {
        public UploadTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set to true only by TryAddAsEditor, once the options have been handed to a container.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        [HtmlAttributeNotBound]
        public UploadAsyncSettingsTagHelper Async { get; set; }

        [HtmlAttributeNotBound]
        public UploadFilesTagHelper Files { get; set; }

        public bool? Multiple { get; set; }

        public bool? Enabled { get; set; }

        public bool? ShowFileList { get; set; }

        public bool? Directory { get; set; }

        public bool? DirectoryDrop { get; set; }

        public string DropZone { get; set; }

        public string OnCancel { get; set; }

        public string OnClear { get; set; }

        public string OnComplete { get; set; }

        public string OnError { get; set; }

        public string OnProgress { get; set; }

        public string OnRemove { get; set; }

        public string OnSelect { get; set; }

        public string OnSuccess { get; set; }

        public string OnUpload { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Runs the child tags now, so the async and files settings exist before TryAddAsEditor
            // serializes this tag.
            await output.GetChildContentAsync();

            if (TryAddAsEditor(context))
            {
                IsSettingsContainer = true;
                output.SuppressOutput();
            }

            await base.ProcessAsync(context, output);
        }

        public bool TryAddAsEditor(TagHelperContext context)
        {
            // Walks the context items in reverse of their enumeration order and uses the first
            // IEditorContainer it finds. It returns false when none is present, which leaves the
            // tag on the standalone rendering path.
            foreach (var item in context.Items.Reverse())
            {
                if (item.Value is IEditorContainer editorContainer)
                {
                    IsNested = true;
                    // The as cast gives null when Serialize returns a dictionary of another type.
                    editorContainer.EditorOptions = Serialize() as Dictionary<string, object>;
                    editorContainer.Editor = "Upload";
                    return true;
                }
            }

            return false;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // Like the HTML helper: a file input named after the widget.
            var htmlAttributes = new Dictionary<string, object> { { "type", "file" } };
            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Upload", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();
            // Pairs of client event name and attribute value. With OnSuccess="onSuccess" and the
            // rest unset, the loop adds only events["success"], wrapped by CreateHandler.
            var handlers = new[]
            {
                Tuple.Create("cancel", OnCancel), Tuple.Create("clear", OnClear), Tuple.Create("complete", OnComplete),
                Tuple.Create("error", OnError), Tuple.Create("progress", OnProgress), Tuple.Create("remove", OnRemove),
                Tuple.Create("select", OnSelect), Tuple.Create("success", OnSuccess), Tuple.Create("upload", OnUpload)
            };

            foreach (var handler in handlers.Where(h => h.Item2.HasValue()))
            {
                events[handler.Item1] = CreateHandler(handler.Item2);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Multiple.HasValue)
            {
                settings["multiple"] = Multiple;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (ShowFileList.HasValue)
            {
                settings["showFileList"] = ShowFileList;
            }

            if (Directory.HasValue)
            {
                settings["directory"] = Directory;
            }

            if (DirectoryDrop.HasValue)
            {
                settings["directoryDrop"] = DirectoryDrop;
            }

            if (DropZone.HasValue())
            {
                settings["dropZone"] = DropZone;
            }

            // An async child with nothing set serializes empty and adds no async key.
            if (Async != null)
            {
                var async = Async.Serialize();
                if (async.Any())
                {
                    settings["async"] = async;
                }
            }

            // Files are written as one serialized entry per file tag; with no files tag, or an
            // empty one, the key is left out.
            if (Files != null && Files.Any())
            {
                settings["files"] = Files.Select(file => file.Serialize());
            }

            return settings;
        }
    }
}
