/*
 * Renders a chart breadcrumb as a div that carries a data-role attribute, and builds the client
 * script that starts a ChartBreadcrumb widget on it. WriteHtml writes the element.
 * SerializeSettings adds the chart option and SerializeEvents adds the click handler. Both use the
 * client option names as keys.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The kendo-chartbreadcrumb tag: the drill-down path of a chart. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("kendo-chartbreadcrumb")]
    public class ChartBreadcrumbTagHelper : TagHelperBase
    {
        public ChartBreadcrumbTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public string Chart { get; set; }

        public string OnClick { get; set; }

        /// <summary>
        /// Starts from a new empty dictionary and adds the click key only when OnClick has a value.
        /// The OnClick text is passed through CreateHandler instead of being stored as is.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var settings = new Dictionary<string, object>();

            if (OnClick.HasValue())
            {
                settings["click"] = CreateHandler(OnClick);
            }

            return settings;
        }

        /// <summary>
        /// Keeps what the base class already put in the dictionary and adds chart on top of it, so
        /// an empty Chart leaves the base settings as they were.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Chart.HasValue())
            {
                settings["chart"] = Chart;
            }

            return settings;
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // Called before GenerateTag, which receives Id as one of its arguments.
            GenerateId(output);

            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> { { "data-role", "chartbreadcrumb" } });

            // The output becomes a div with both a start and an end tag, and then takes the
            // attributes of the generated tag, data-role among them.
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ChartBreadcrumb", Serialize());
        }
    }
}
