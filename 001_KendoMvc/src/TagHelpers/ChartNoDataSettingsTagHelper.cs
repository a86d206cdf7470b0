/*
 * Gathers the chart's no-data message settings from a no-data tag under a chart or stock chart and
 * attaches itself to that parent. The message template can come from four sources, and Serialize
 * resolves them into a single template entry. A no-data-template entry in Templates wins, then
 * TemplateId, then Template text, then TemplateHandler. Enabled is written whichever template
 * source is used.
 */
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the message displayed when the chart contains no data.
    /// </summary>
    [HtmlTargetElement("no-data", ParentTag = "kendo-chart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("no-data", ParentTag = "kendo-stockchart", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("no-data-template")]
    [SuppressTagRendering]
    public class ChartNoDataSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Key looked up in Templates; it matches the only child tag name allowed by
        /// RestrictChildren.
        /// </summary>
        const string NoDataTemplateName = "no-data-template";

        public ChartNoDataSettingsTagHelper()
        {
        }

        /// <summary>
        /// Keyed by template name. Only the no-data-template entry is read, and its value is sent
        /// out as a client handler name rather than as literal text.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();
        
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Both parent types are checked separately, so when entries for a chart and a stock chart
        /// both exist, each receives this instance.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(type))
            {
                var container = context.Items[type] as ChartTagHelper;
                container.NoData = this;
            }

            var stocktype = typeof(StockChartTagHelper);

            if (context.Items.ContainsKey(stocktype))
            {
                var container = context.Items[stocktype] as StockChartTagHelper;
                container.NoData = this;
            }
        }

        /// <summary>
        /// Runs SerializeSettings first and then overwrites its template key, so a no-data-template
        /// entry takes priority over TemplateId, Template and TemplateHandler.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var dictionary = SerializeSettings();

            if (this.Templates.ContainsKey(NoDataTemplateName))
            {
                dictionary["template"] = new ClientHandlerDescriptor { HandlerName = this.Templates[NoDataTemplateName] };
            }

            return dictionary;
        }

        /// <summary>
        /// Indicates whether the NoData message is enabled.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Sets the Chart NoData message text.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// The id of the element that holds the template.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Sets the Chart NoData message text via a Razor PartialView.
        /// </summary>
        public IHtmlContent TemplateView
        {
            // Reading always yields null; the view is kept only as the string it renders to,
            // stored in Template.
            get
            {
                return null;
            }
            set
            {
                // Setting this replaces any Template text set earlier, and a later Template
                // assignment replaces it in turn.
                this.Template = value.PartialViewToString();
            }
        }

        /// <summary>
        /// Sets the message template that will be used to create the chart NoData message.
        /// </summary>
        public string TemplateHandler { get; set; }        

        internal Dictionary<string, object> SerializeSettings()
        {
            var dictionary = new Dictionary<string, object>();

            // Only the first non-empty source among TemplateId, Template and TemplateHandler is
            // used. For TemplateId "msg", the output is a client handler whose body is the jQuery
            // call with IdPrefix placed before "msg", which reads that element's HTML on the
            // client. Template goes out as a plain string, while TemplateHandler is passed on as a
            // handler name.
            if (!string.IsNullOrEmpty(this.TemplateId))
            {
                dictionary["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('{IdPrefix}{TemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(this.Template))
            {
                dictionary["template"] = this.Template;
            }
            else if (!string.IsNullOrEmpty(this.TemplateHandler))
            {
                dictionary["template"] = new ClientHandlerDescriptor { HandlerName = this.TemplateHandler };
            }

            // Enabled = false is still written, since only an unset value is skipped.
            if (this.Enabled.HasValue)
            {
                dictionary["enabled"] = this.Enabled;
            }

            return dictionary;
        }
    }
}
