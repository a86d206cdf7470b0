/*
 * Renders the Barcode widget as a div with the k-barcode class and builds its Barcode
 * initialization script. SerializeSettings adds each option only when it was set. The symbology is
 * sent through ToString(), while RenderAs goes through Serialize().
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
    /// &lt;kendo-barcode&gt;: the barcode's div and initialization script.
    /// </summary>
    [HtmlTargetElement("kendo-barcode")]
    public class BarcodeTagHelper : TagHelperBase
    {
        public BarcodeTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Value { get; set; }

        public BarcodeSymbology? Type { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }

        public string Background { get; set; }

        public string Color { get; set; }

        public bool? Checksum { get; set; }

        public RenderingMode? RenderAs { get; set; }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The class attribute goes through the same generator call as the id and name, so it
            // is merged onto the output together with them.
            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> { { "class", "k-barcode" } });

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        /// <summary>
        /// The script targets Selector with the result of Serialize, which includes the settings
        /// built below.
        /// </summary>
        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Barcode", Serialize());
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }
            if (Type.HasValue)
            {
                // ToString() on the nullable gives the name of the enum member, so the client
                // receives that name exactly as declared in BarcodeSymbology.
                settings["type"] = Type.ToString();
            }
            // Width and Height are whole numbers, written only when set; an explicit 0 is still
            // sent.
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            if (Background.HasValue())
            {
                settings["background"] = Background;
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (Checksum.HasValue)
            {
                settings["checksum"] = Checksum;
            }
            if (RenderAs.HasValue)
            {
                settings["renderAs"] = RenderAs.Serialize();
            }
            return settings;
        }
    }
}
