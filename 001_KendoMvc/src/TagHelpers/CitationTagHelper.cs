/*
 * Renders a kendo-citation element as a div and emits a script that initializes a client-side
 * Citation widget with the serialized options. Child tag helpers such as sources, svg-icon and
 * source-svg-icon attach themselves to this instance while its child content is processed. For
 * that reason ProcessAsync awaits the children before base processing, which then writes the HTML
 * and the script. SerializeSettings merges plain attribute values with those child objects. A
 * string attribute takes precedence over the matching child settings element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ViewEngines;
using Microsoft.Extensions.Options;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System.Threading.Tasks;

    [HtmlTargetElement("kendo-citation")]
    [RestrictChildren("sources", "body-template", "messages", "svg-icon", "source-icon", "source-svg-icon")]
    public class CitationTagHelper : TagHelperBase, ITemplateComponent
    {
        /// <summary>
        /// Key under which the body template is looked up in Templates.
        /// </summary>
        private const string BodyTemplateName = "body-template";

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        public CitationTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child helpers assign Sources, SvgIconSettings, Messages and the other settings
            // during this call, so it has to finish before serialization begins.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }
        public override IDictionary<string, object> Serialize() => SerializeSettings();

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs first because Id is passed to GenerateTag next.
            GenerateId(output);

            var attributes = new Dictionary<string, object>();

            // No extra attributes are supplied, so the div carries only what GenerateTag produces
            // from Id and Name.
            Microsoft.AspNetCore.Mvc.Rendering.TagBuilder tag = Generator.GenerateTag("div", ViewContext, Id, Name, attributes);

            output.TagName = "div";

            output.MergeAttributes(tag);
        }

        /// <summary>
        /// The widget name "Citation" and the full settings dictionary, which includes whatever the
        /// base adds, are passed to the initializer along with the element's selector.
        /// </summary>
        protected override string GetInitializationScript() => Initializer.Initialize(Selector, "Citation", Serialize());

        public string OnOpen { get; set; }

        protected override Dictionary<string, object> SerializeEvents()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // The open event is the only one mapped. It is emitted only when OnOpen has a value
            // and is wrapped by CreateHandler.
            if (OnOpen.HasValue()) result["open"] = CreateHandler(OnOpen);
            return result;
        }
        
        [HtmlAttributeNotBound]
        public CitationSourcesTagHelper Sources { get; set; }

        public string Label { get; set; }

        [HtmlAttributeName("svg-icon")]
        public string SvgIcon { get; set; }

        [HtmlAttributeNotBound]
        public CitationSvgIconSettingsTagHelper SvgIconSettings { get; set; }

        public bool? ShowAdditionalCount { get; set; }

        [HtmlAttributeName("source-icon")]
        public string SourceIcon { get; set; }

        [HtmlAttributeNotBound]
        public CitationSourceIconSettingsTagHelper SourceIconSettings { get; set; }

        [HtmlAttributeName("source-svg-icon")]
        public string SourceSVGIcon { get; set; }

        [HtmlAttributeNotBound]
        public CitationSourceSVGIconSettingsTagHelper SourceSVGIconSettings { get; set; }

        public double? PopoverWidth { get; set; }

        public string BodyTemplateHandler { get; set; }

        [HtmlAttributeNotBound]
        public CitationMessagesSettingsTagHelper Messages { get; set; }

        public CitationShowOn? ShowOn { get; set; }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var result = base.SerializeSettings();

            if (Sources != null)
            {
            // Select is deferred, so Any() tests only whether at least one source exists, not
            // whether a source has any fields. The lazy sequence itself is stored, and each
            // source's Serialize runs again whenever it is enumerated.
            var serializedSources = Sources.Select(i => i.Serialize());
                if (serializedSources.Any()) result["sources"] = serializedSources;
            }

            if (Label.HasValue()) result["label"] = Label;
            // The attribute string wins over the child element. With svg-icon="x" and an svg-icon
            // child both present, svgIcon is "x" and the child's settings are ignored.
            if (SvgIcon.HasValue()) result["svgIcon"] = SvgIcon;
            else if (SvgIconSettings != null)
            {
                var resultSvgIcon = SvgIconSettings.Serialize();
                if (resultSvgIcon.Any()) result["svgIcon"] = resultSvgIcon;
            }
            
            if (ShowAdditionalCount.HasValue) result["showAdditionalCount"] = ShowAdditionalCount;
            // The same precedence applies to sourceIcon: the attribute string first, then the
            // child settings, but only when they yield at least one key.
            if (SourceIcon.HasValue()) result["sourceIcon"] = SourceIcon;
            else if (SourceIconSettings != null)
            {
                var resultSourceIcon = SourceIconSettings.Serialize();
                if (resultSourceIcon.Any()) result["sourceIcon"] = resultSourceIcon;
            }
            
            if (SourceSVGIcon.HasValue()) result["sourceSVGIcon"] = SourceSVGIcon;
            else if (SourceSVGIconSettings != null)
            {
                var resultSourceSVGIcon = SourceSVGIconSettings.Serialize();
                if (resultSourceSVGIcon.Any()) result["sourceSVGIcon"] = resultSourceSVGIcon;
            }
            
            // Nullable values such as PopoverWidth and ShowAdditionalCount are written only when
            // set, so omitted attributes leave the widget defaults in place.
            if (PopoverWidth.HasValue) result["popoverWidth"] = PopoverWidth;
            // A handler name given as an attribute becomes a client handler reference under
            // bodyTemplate. Messages follow and are included only when their serialization is
            // non-empty.
            if (BodyTemplateHandler.HasValue()) result["bodyTemplate"] = new ClientHandlerDescriptor { HandlerName = BodyTemplateHandler };            if (Messages != null)
            {
                var resultMessages = Messages.Serialize();
                if (resultMessages.Any()) result["messages"] = resultMessages;
            }
            
            if (ShowOn.HasValue) result["showOn"] = ShowOn.Serialize();

            return result;
        }
        
        /// <summary>
        /// Reads the body-template entry from Templates, which cannot be set from markup
        /// attributes, and wraps it as a client handler under bodyTemplate. With no such entry, the
        /// result is empty.
        /// </summary>
        protected override Dictionary<string, object> SerializeTemplates()
        {
            var result = new Dictionary<string, object>();

            string template;
            if (Templates.TryGetValue(BodyTemplateName, out template))
            {
                result["bodyTemplate"] = new ClientHandlerDescriptor { HandlerName = template };
            }

            return result;
        }
    }
}
