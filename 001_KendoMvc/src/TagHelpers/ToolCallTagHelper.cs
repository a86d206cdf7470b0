using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ToolCall component.
    /// </summary>
    [HtmlTargetElement("kendo-toolcall")]
    [RestrictChildren("parameters-template", "approval-template", "result-template", "error-template",
        "messages", "svg-icon", "status-svg-icon")]
    public class ToolCallTagHelper : TagHelperBase, ITemplateComponent
    {
        /// <summary>
        /// Keys into Templates, which match the template child element names allowed by
        /// RestrictChildren.
        /// </summary>
        private const string ParametersTemplateName = "parameters-template";
        private const string ApprovalTemplateName = "approval-template";
        private const string ResultTemplateName = "result-template";
        private const string ErrorTemplateName = "error-template";

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Creates new instance of <see cref="ToolCallTagHelper"/>.
        /// </summary>
        /// <param name="generator">The <see cref="IKendoHtmlGenerator"/> used for components initialization.</param>
        public ToolCallTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        /// <summary>
        /// Renders the HTML.
        /// </summary>
        /// <param name="context">Contains information associated with the current HTML tag.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Nested elements register themselves on this instance while the child content runs,
            // so this must finish before the base class serializes the settings.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Serializes current instance.
        /// </summary>
        /// <returns>The serialized object.</returns>
        public override IDictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            var attributes = new Dictionary<string, object>();

            // The element is a bare div carrying only the generated id and name; the client widget
            // builds the card from the serialized settings.
            var tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, attributes);

            output.TagName = "div";
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            // The client widget is created on this element's selector with every option gathered
            // in Serialize.
            return Initializer.Initialize(Selector, "ToolCall", Serialize());
        }

        /// <summary>
        /// Defines a client-side event handler that will be called when the expanded state changes.
        /// </summary>
        public string OnExpandedChange
        {
            get;
            set;
        }

        /// <summary>
        /// Defines a client-side event handler that will be called when an action button is clicked.
        /// </summary>
        public string OnAction
        {
            get;
            set;
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnExpandedChange.HasValue())
            {
                // The handler name is passed through CreateHandler, not sent as a plain string.
                events["expandedChange"] = CreateHandler(OnExpandedChange);
            }

            if (OnAction.HasValue())
            {
                events["action"] = CreateHandler(OnAction);
            }

            return events;
        }

        /// <summary>
        /// The class name of an SVGIcon or plain SVG markup for a custom icon.
        /// </summary>
        [HtmlAttributeName("svg-icon")]
        public string SvgIcon
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies typed SVGIcon configuration.
        /// Creates a nested configuration element.
        /// </summary>
        [HtmlAttributeNotBound]
        public ToolCallSvgIconSettingsTagHelper SvgIconSettings
        {
            get;
            set;
        }

        /// <summary>
        /// The title displayed in the header row.
        /// </summary>
        public string Label
        {
            get;
            set;
        }

        /// <summary>
        /// The small gray text next to or below the title.
        /// </summary>
        public string SecondaryLabel
        {
            get;
            set;
        }

        /// <summary>
        /// Whether the body content can be expanded or collapsed.
        /// </summary>
        public bool? Expandable
        {
            get;
            set;
        }

        /// <summary>
        /// The current expanded state of the ToolCall.
        /// </summary>
        public bool? Expanded
        {
            get;
            set;
        }

        /// <summary>
        /// Data to display in the parameters section.
        /// </summary>
        public object Parameters
        {
            get;
            set;
        }

        /// <summary>
        /// Data to display in the result section.
        /// </summary>
        public object Result
        {
            get;
            set;
        }

        /// <summary>
        /// Custom HTML for the approval message.
        /// </summary>
        public string ApprovalText
        {
            get;
            set;
        }

        /// <summary>
        /// Custom HTML message for the error card.
        /// </summary>
        public string ErrorText
        {
            get;
            set;
        }

        /// <summary>
        /// SVG markup rendered as a background image inside the status icon.
        /// </summary>
        [HtmlAttributeName("status-svg-icon")]
        public string StatusSVGIcon
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies typed StatusSVGIcon configuration.
        /// Creates a nested configuration element.
        /// </summary>
        [HtmlAttributeNotBound]
        public ToolCallStatusSVGIconSettingsTagHelper StatusSVGIconSettings
        {
            get;
            set;
        }

        /// <summary>
        /// Defines a client-side function called instead of String for custom
        /// rendering of the parameters section.
        /// </summary>
        public string ParametersTemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Defines a client-side function called instead of String for custom
        /// rendering of the approval message.
        /// </summary>
        public string ApprovalTemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Defines a client-side function called instead of String for custom
        /// rendering of the result section.
        /// </summary>
        public string ResultTemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Defines a client-side function called instead of String for custom
        /// rendering of the error card.
        /// </summary>
        public string ErrorTemplateHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies typed Messages configuration.
        /// Creates a nested configuration element.
        /// </summary>
        [HtmlAttributeNotBound]
        public ToolCallMessagesSettingsTagHelper Messages
        {
            get;
            set;
        }

        /// <summary>
        /// The current state of the ToolCall.
        /// </summary>
        public ToolCallState? State
        {
            get;
            set;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // The svg-icon attribute takes precedence over the nested svg-icon element; when both
            // are given, the nested settings are ignored.
            if (SvgIcon.HasValue())
            {
                settings["svgIcon"] = SvgIcon;
            }
            else if (SvgIconSettings != null)
            {
                var innerValue = SvgIconSettings.Serialize();

                if (innerValue.Any())
                {
                    settings["svgIcon"] = innerValue;
                }
            }

            if (Label.HasValue())
            {
                settings["label"] = Label;
            }

            if (SecondaryLabel.HasValue())
            {
                settings["secondaryLabel"] = SecondaryLabel;
            }

            if (Expandable.HasValue)
            {
                // Expandable and Expanded are nullable, so false is still sent while null leaves
                // the client default in place.
                settings["expandable"] = Expandable;
            }

            if (Expanded.HasValue)
            {
                settings["expanded"] = Expanded;
            }

            // Parameters and Result are sent as given, whatever their object shape, and are
            // skipped only when null.
            if (Parameters != null)
            {
                settings["parameters"] = Parameters;
            }

            if (Result != null)
            {
                settings["result"] = Result;
            }

            if (ApprovalText.HasValue())
            {
                settings["approvalText"] = ApprovalText;
            }

            if (ErrorText.HasValue())
            {
                settings["errorText"] = ErrorText;
            }

            // The status-svg-icon attribute takes precedence over the nested status-svg-icon
            // element, in the same way as svgIcon.
            if (StatusSVGIcon.HasValue())
            {
                settings["statusSVGIcon"] = StatusSVGIcon;
            }
            else if (StatusSVGIconSettings != null)
            {
                var innerValue = StatusSVGIconSettings.Serialize();

                if (innerValue.Any())
                {
                    settings["statusSVGIcon"] = innerValue;
                }
            }

            if (ParametersTemplateHandler.HasValue())
            {
                // Template handlers are sent as function references rather than strings, so the
                // client calls the named function.
                settings["parametersTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = ParametersTemplateHandler
                };
            }

            if (ApprovalTemplateHandler.HasValue())
            {
                settings["approvalTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = ApprovalTemplateHandler
                };
            }

            if (ResultTemplateHandler.HasValue())
            {
                settings["resultTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = ResultTemplateHandler
                };
            }

            if (ErrorTemplateHandler.HasValue())
            {
                settings["errorTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = ErrorTemplateHandler
                };
            }

            // A messages element with nothing set serializes empty and is left out of the
            // settings.
            if (Messages != null)
            {
                var innerValue = Messages.Serialize();

                if (innerValue.Any())
                {
                    settings["messages"] = innerValue;
                }
            }

            if (State.HasValue)
            {
                // State is serialized only when set; otherwise the client decides the initial
                // state.
                settings["state"] = State.Serialize();
            }

            return settings;
        }

        /// <summary>
        /// Template child elements write into the same keys as the *TemplateHandler attributes; how
        /// the two dictionaries are merged is up to the base class.
        /// </summary>
        protected override Dictionary<string, object> SerializeTemplates()
        {
            var settings = new Dictionary<string, object>();

            // Each stored template value becomes a client handler reference; templates that are
            // absent are simply skipped.
            if (Templates.TryGetValue(ParametersTemplateName, out var parametersTemplateName))
            {
                settings["parametersTemplate"] = new ClientHandlerDescriptor { HandlerName = parametersTemplateName };
            }

            if (Templates.TryGetValue(ApprovalTemplateName, out var approvalTemplateName))
            {
                settings["approvalTemplate"] = new ClientHandlerDescriptor { HandlerName = approvalTemplateName };
            }

            if (Templates.TryGetValue(ResultTemplateName, out var resultTemplateName))
            {
                settings["resultTemplate"] = new ClientHandlerDescriptor { HandlerName = resultTemplateName };
            }

            if (Templates.TryGetValue(ErrorTemplateName, out var errorTemplateName))
            {
                settings["errorTemplate"] = new ClientHandlerDescriptor { HandlerName = errorTemplateName };
            }

            return settings;
        }
    }
}
