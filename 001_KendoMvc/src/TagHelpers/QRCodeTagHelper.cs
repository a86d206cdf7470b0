/*
 * Renders a kendo-qrcode tag as a div with the k-qrcode class and emits a script that creates the
 * QRCode widget from the serialized options. SerializeSettings starts from the base settings and
 * adds each attribute only when it was given, so the client receives just the chosen options.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;kendo-qrcode&gt;: the QR code's div and initialization script.
    /// </summary>
    [HtmlTargetElement("kendo-qrcode")]
    public class QRCodeTagHelper : TagHelperBase
    {
        public QRCodeTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Value { get; set; }

        public string Background { get; set; }

        public string Color { get; set; }

        public QREncoding? Encoding { get; set; }

        public QRErrorCorrectionLevel? ErrorCorrection { get; set; }

        public int? Size { get; set; }

        public int? Padding { get; set; }

        public RenderingMode? RenderAs { get; set; }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The Id is generated before the tag is built from it.
            GenerateId(output);

            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> { { "class", "k-qrcode" } });

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Content is left untouched here, so any child content still renders inside the div.
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "QRCode", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }
            if (Background.HasValue())
            {
                settings["background"] = Background;
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (Encoding.HasValue)
            {
                // Enums are written by name through ToString, so an Encoding member is sent as its
                // member-name text rather than its number.
                settings["encoding"] = Encoding.ToString();
            }
            if (ErrorCorrection.HasValue)
            {
                settings["errorCorrection"] = ErrorCorrection.ToString();
            }
            // Size and Padding go out as integers when given; zero is still written, because only
            // a missing value is skipped.
            if (Size.HasValue)
            {
                settings["size"] = Size;
            }
            if (Padding.HasValue)
            {
                settings["padding"] = Padding;
            }
            if (RenderAs.HasValue)
            {
                settings["renderAs"] = RenderAs.Serialize();
            }
            return settings;
        }
    }
}
