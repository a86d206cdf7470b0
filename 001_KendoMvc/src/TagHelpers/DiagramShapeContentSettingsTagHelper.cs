using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Defines the configuration options for the content of the shape.
    /// </summary>
    [RestrictChildren("padding", "relative-padding")]
    [HtmlTargetElement("content", ParentTag = "shape", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DiagramShapeContentSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {       
        /// <summary>
        /// Creates a new instance of DiagramShapeContentSettingsTagHelper
        /// </summary>
        public DiagramShapeContentSettingsTagHelper()
        {
        }

        /// <summary>
        /// Key under which SerializeTemplates looks up a nested content template in Templates.
        /// </summary>
        private const string TemplateName = "content-template";

        /// <summary>
        /// This is not bound from markup attributes. It starts empty, and only the content-template
        /// entry is ever read from it here.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Executes the Kendo.Mvc.TagHelpers.DiagramShapeContentSettingsTagHelper.
        /// Asynchronously executes the Kendo.Mvc.TagHelpers.DiagramShapeContentSettingsTagHelper with the given context and output.
        /// Overrides: Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.ProcessAsync(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext, Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        /// <param name="output">
        /// A stateful Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput that is used to generate an HTML element.
        /// </param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output) {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the instance of the Kendo.Mvc.TagHelpers.DiagramShapeContentSettingsTagHelper to the internal list of children.
        /// Overrides: Kendo.Mvc.TagHelpers.TagHelperChildBase.AddSelfToParent(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperContext)
        /// </summary>
        /// <param name="context">
        /// Contains information associated with the current Microsoft.AspNetCore.Razor.TagHelpers.TagHelper.
        /// </param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The content block is assigned rather than appended, so a shape holds one content
            // block and a later one replaces an earlier one.
            var parentType = typeof(DiagramShapeTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as DiagramShapeTagHelper).Content = this;
            }
        }

        /// <summary>
        /// Serializes the configuration of the tag helper.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <example>
        /// Align settings the text alignment within the shape.
        /// </example>
        /// <example>
        /// Align("center middle")
        /// </example>
        /// <example>
        /// align="center middle"
        /// </example>
        public string Align { get; set; }

        /// <example>
        /// Color sets the text color.
        /// </example>
        /// <example>
        /// Color("#2b2b2b")
        /// </example>
        /// <example>
        /// color="#2b2b2b"
        /// </example>
        public string Color { get; set; }

        /// <example>
        /// FontFamily sets the font family of the label.
        /// </example>
        /// <example>
        /// FontFamily("Verdana")
        /// </example>
        /// <example>
        /// fontFamily="Verdana"
        /// </example>
        public string FontFamily { get; set; }

        /// <example>
        /// FontSize sets the font size (px) of the label.
        /// </example>
        /// <example>
        /// FontSize(1)
        /// </example>
        /// <example>
        /// fontSize="1"
        /// </example>
        public double? FontSize { get; set; }

        /// <example>
        /// FontStyle sets the font style of the label.
        /// </example>
        /// <example>
        /// FontStyle("italic")
        /// </example>
        /// <example>
        /// fontStyle="italic"
        /// </example>
        public string FontStyle { get; set; }

        /// <example>
        /// FontWeight sets the font weight of the label.
        /// </example>
        /// <example>
        /// FontWeight("bold")
        /// </example>
        /// <example>
        /// fontWeight="bold"
        /// </example>
        public string FontWeight { get; set; }
        /// <summary>
        /// Sets an inline Kendo template string as being compiled each time when used.
        /// For compatibility also check out the <see cref="TemplateView"/> property.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// Sets the id of the node containing a Kendo template.
        /// For better performance use the <see cref="Template"/> property.
        /// For compatibility also check out the <see cref="TemplateView"/> property.
        /// </summary>
        /// <example>
        /// TemplateId("templateId")
        /// </example>
        /// <example>
        /// templateId="templateId"
        /// </example>
        public string TemplateId { get; set; }

        /// <summary>
        /// Sets the Kendo template to be rendered as a Razor Partial.
        /// For best performance use the <see cref="Template"/> property.
        /// </summary>
        /// <example>
        /// TemplateView(Html.Partial("templateView"))
        /// </example>
        /// <example>
        /// templateView = @Html.Partial("templateView")
        /// </example>
        public IHtmlContent TemplateView 
        {
            // Reading always returns null. Setting renders the partial into Template, which
            // overwrites any inline template set before it.
            get { return null; }
            set { Template = value.PartialViewToString(); } 
        }

        /// <summary>
        /// Sets the JavaScript function which returns a kendoTemplate.
        /// For better performance use the <see cref="Template"/> property.
        /// For compatibility also check out the <see cref="TemplateView"/> property.
        /// </summary>
        /// <example>
        /// TemplateHandler("templateHandler");
        /// </example>
        /// <example>
        /// templateHandler="templateHandler"
        /// </example>
        public string TemplateHandler { get; set; }

        /// <example>
        /// Text configures the text of the shape label.
        /// </example>
        /// <example>
        /// Text("Text")
        /// </example>
        /// <example>
        /// text="Text"
        /// </example>
        public string Text { get; set; }

        /// <example>
        /// LineSpacing configures the label line spacing which is measured in pixels.
        /// </example>
        /// <example>
        /// LineSpacing(1)
        /// </example>
        /// <example>
        /// lineSpacing="1"
        /// </example>
        public double? LineSpacing { get; set; }

        /// <example>
        /// Padding sets the content container padding. The padding will reserve space for the label inside the Shape.
        /// </example>
        /// <example>
        /// padding.Top(5).Right(5).Bottom(5).Left(5)
        /// </example>
        [HtmlAttributeNotBound]
        public DiagramShapeContentPaddingSettingsTagHelper Padding
        {
            get; set;
        }

        /// <example>
        /// RelativePadding sets the relative padding of the container in percentages of the shape size.
        /// </example>
        /// <example>
        /// relativePadding.Top(5).Right(5).Bottom(5).Left(5)
        /// </example>
        [HtmlAttributeNotBound]
        public DiagramShapeContentRelativePaddingSettingsTagHelper RelativePadding
        {
            get; set;
        }

        /// <example>
        /// TextWrap configures text wrapping.
        /// </example>
        /// <example>
        /// TextWrap(ShapeTextWrap)
        /// </example>
        /// <example>
        /// textWrap="ShapeTextWrap.Default"
        /// </example>
        public ShapeTextWrap? TextWrap { get; set; }

        /// <summary>
        /// Builds the client content options. Only one template source is emitted, checked in the
        /// order TemplateId, then Template, then TemplateHandler. Later sources are ignored once an
        /// earlier one is set.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings() {
            Dictionary<string, object> result = new Dictionary<string, object>();
            
            if (Align.HasValue())
            {
                result["align"] = Align;
            }
            if (Color.HasValue())
            {
                result["color"] = Color;
            }
            if (FontFamily.HasValue())
            {
                result["fontFamily"] = FontFamily;
            }
            if (FontSize.HasValue)
            {
                result["fontSize"] = FontSize;
            }
            if (FontStyle.HasValue())
            {
                result["fontStyle"] = FontStyle;
            }
            if (FontWeight.HasValue())
            {
                result["fontWeight"] = FontWeight;
            }
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // A template id becomes a handler that reads the element's HTML through a jQuery
                // selector made of IdPrefix followed by the id. For example, TemplateId "tpl"
                // gives jQuery('' + IdPrefix + 'tpl').html().
                result["template"] = new ClientHandlerDescriptor 
                {
                     HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                // Inline template text, including text produced by TemplateView, is sent as a
                // plain string.
                result["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                // The handler name is passed unchanged, so it has to name a function the client
                // can resolve.
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }
            if (Text.HasValue())
            {
                result["text"] = Text;
            }
            if (LineSpacing.HasValue)
            {
                result["lineSpacing"] = LineSpacing;
            }

            // Padding and relative padding use separate keys and can both be sent. Each is dropped
            // when its element set no side.
            if(Padding != null) { 
                var settings = Padding.Serialize();

                if (settings.Any())
                {
                    result["padding"] = settings;
                }
            }

            if(RelativePadding != null) { 
                var settings = RelativePadding.Serialize();

                if (settings.Any())
                {
                    result["relativePadding"] = settings;
                }
            }

            // The enum is converted through Serialize rather than stored as the .NET value.
            if (TextWrap.HasValue)
            {
                result["textWrap"] = TextWrap.Serialize();
            }
                 
            return result;
        }

        /// <summary>
        /// This is kept apart from SerializeSettings. It yields a "template" handler only when
        /// Templates holds the content-template key, and an empty dictionary otherwise. The stored
        /// string is used as the handler name as is.
        /// </summary>
        public Dictionary<string, object> SerializeTemplates() {
            var result = new Dictionary<string, object>();

            if (Templates.TryGetValue(TemplateName, out string template))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = template
                };
            }

            return result;
        }
    }
}
