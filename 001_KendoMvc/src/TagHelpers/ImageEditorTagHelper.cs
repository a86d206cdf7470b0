/*
 * Renders the image editor as an empty div carrying the generated id, plus an initialization
 * script for the "ImageEditor" widget. ProcessAsync awaits the child content first, so the
 * messages and toolbar tags have set Messages and Toolbar before the base processing serializes
 * them. SerializeSettings adds the image URL, size, texts and toolbar to the base settings.
 * SerializeEvents adds the imageLoaded handler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the image editor: its div and initialization script, with the image,
    /// size, toolbar and texts of its child tags.
    /// </summary>
    [HtmlTargetElement("kendo-imageeditor")]
    [RestrictChildren("imageeditor-messages", "toolbar")]
    public class ImageEditorTagHelper : TagHelperBase
    {
        public ImageEditorTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public ImageEditorMessagesSettingsTagHelper Messages { get; set; }

        [HtmlAttributeNotBound]
        public ImageEditorToolbarSettingsTagHelper Toolbar { get; set; }

        public string ImageUrl { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string OnImageLoaded { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The child tags only hand over settings, so their output is cleared and the div stays
            // empty for the client widget.
            output.Content.Clear();
            // The id is set directly, without the generator, so the div gets no name attribute.
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ImageEditor", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnImageLoaded.HasValue())
            {
                events["imageLoaded"] = CreateHandler(OnImageLoaded);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings. Keys set below replace base values of the same name.
            var settings = base.SerializeSettings();

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            // A missing or empty messages dictionary writes no "messages" key.
            var messages = Messages?.Serialize();
            if (messages != null && messages.Any())
            {
                settings["messages"] = messages;
            }

            if (Toolbar != null)
            {
                var toolbar = Toolbar.Serialize();

                // The toolbar serializes either to false or to a dictionary. False is always
                // written. A dictionary is written only when non-empty, so a bare toolbar tag with
                // no children writes nothing.
                if (!(toolbar is Dictionary<string, object> items) || items.Any())
                {
                    settings["toolbar"] = toolbar;
                }
            }

            return settings;
        }
    }
}
