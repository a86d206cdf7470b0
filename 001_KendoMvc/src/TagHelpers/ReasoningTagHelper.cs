using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="Reasoning"/> widget.
    /// </summary>
    [HtmlTargetElement("kendo-reasoning")]
    [RestrictChildren("content-template", "svg-icon")]
    public class ReasoningTagHelper : TagHelperBase, ITemplateComponent
    {
        private const string ContentTemplateName = "content-template";

        /// <summary>
        /// Gets the templates which were defined in razor by using a child tag helper component.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ReasoningTagHelper"/> class.
        /// </summary>
        public ReasoningTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child tags such as svg-icon and content-template must run first so that
            // SvgIconSettings and Templates are filled before serialization.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Serializes the data from this instance of <see cref="ReasoningTagHelper"/> into a JSON object.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            return SerializeSettings();
        } 

        /// <inheritdoc />
        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            var attributes = new Dictionary<string, object>();

            // No extra attributes are passed; the generated div carries only the id and name.
            var tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, attributes);

            output.TagName = "div";

            output.MergeAttributes(tagBuilder);
        }

        /// <inheritdoc />
        protected override string GetInitializationScript()
        {
            // Serialize runs here, so it sees every child setting gathered during ProcessAsync.
            return Initializer.Initialize(Selector, "Reasoning", Serialize());
        }

        /// <summary>
        /// Gets or sets the event executed when the expanded state of the Reasoning changes.
        /// </summary>
        public string OnExpandedChange { get; set; }

        /// <inheritdoc />
        protected override Dictionary<string, object> SerializeEvents()
        {
            var result = new Dictionary<string, object>();

            if (OnExpandedChange?.HasValue() == true)
            {
                // The handler string is wrapped so the client receives a function reference rather
                // than a quoted string.
                result["expandedChange"] = CreateHandler(OnExpandedChange);
            }

            return result;
        }

        /// <summary>
        /// Gets or sets the label of the Reasoning.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the secondary label of the Reasoning.
        /// </summary>
        public string SecondaryLabel { get; set; }

        /// <summary>
        /// Gets or sets the name of the Kendo UI for jQuery icon to render.
        ///
        /// If the icon is not render try including the stylesheet for the font- or SVG-based icons, or use the <see cref="SVGIconTagHelper" />.
        /// </summary>
        [HtmlAttributeName("svg-icon")]
        public string SvgIcon { get; set; }

        /// <summary>
        /// Gets or sets the SVG icon settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ReasoningSvgIconSettingsTagHelper SvgIconSettings { get; set; }

        /// <summary>
        /// Gets or sets if the task is completed.
        /// </summary>
        public bool? Completed { get; set; }

        /// <summary>
        /// Gets or sets the expanded state of the Reasoning.
        /// </summary>
        public bool? Expanded { get; set; }

        /// <summary>
        /// Gets or sets whether the Reasoning can be expanded to show tasks.
        /// </summary>
        public bool? Expandable { get; set; }

        /// <summary>
        /// Gets or sets the content of the default task.
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the name (or a reference) for a JavaScript function
        /// that will be used as a template for the content of the task.
        /// </summary>
        public string ContentTemplateHandler { get; set; }

        /// <summary>
        /// Gets or sets the time that the Reasoning was active.
        /// </summary>
        public string Time { get; set; }

        /// <inheritdoc />
        protected override Dictionary<string, object> SerializeSettings()
        {
            var result = base.SerializeSettings();

            if (Label?.HasValue() == true)
            {
                result["label"] = Label;
            }

            if (SecondaryLabel?.HasValue() == true)
            {
                result["secondaryLabel"] = SecondaryLabel;
            }

            // The svg-icon attribute takes precedence over a nested svg-icon tag; the nested
            // settings are used only when the attribute is null or empty.
            if (SvgIcon?.HasValue() == true)
            {
                result["svgIcon"] = SvgIcon;
            }
            else if (SvgIconSettings != null)
            {
                var settings = SvgIconSettings.Serialize();

                // Nested settings with neither a name nor a variant yield an empty dictionary, and
                // no svgIcon key is written for them.
                if (settings.Any())
                {
                    result["svgIcon"] = settings;
                }
            }

            // The nullable flags are written only when set, so an explicit false reaches the
            // client while an unset value keeps the client default.
            if (Completed.HasValue)
            {
                result["completed"] = Completed;
            }

            if (Expanded.HasValue)
            {
                result["expanded"] = Expanded;
            }

            if (Expandable.HasValue)
            {
                result["expandable"] = Expandable;
            }

            if (Content?.HasValue() == true)
            {
                result["content"] = Content;
            }

            // Both this handler and a content-template child write the contentTemplate key. Which
            // one wins depends on how the base merges the SerializeTemplates output with these
            // settings.
            if (ContentTemplateHandler.HasValue())
            {
                result["contentTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = ContentTemplateHandler
                };
            }

            if (Time?.HasValue() == true)
            {
                result["time"] = Time;
            }

            return result;
        }

        /// <inheritdoc />
        protected override Dictionary<string, object> SerializeTemplates()
        {
            var result = new Dictionary<string, object>();

            // The key matches the child tag name content-template; the stored value is used as the
            // client handler name.
            if (Templates.TryGetValue(ContentTemplateName, out var contentTemplate))
            {
                result["contentTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = contentTemplate
                };
            }

            return result;
        }
    }
}
