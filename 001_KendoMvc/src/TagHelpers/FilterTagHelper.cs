using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the filter: its div and initialization script, with the fields from its
    /// filter-field children and the data source on the page it filters (datasource-id) or a
    /// nested datasource.
    /// </summary>
    [HtmlTargetElement("kendo-filter")]
    [RestrictChildren("datasource", "filter-field")]
    public class FilterTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public FilterTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public IList<FilterFieldTagHelper> Fields { get; } = new List<FilterFieldTagHelper>();

        /// <summary>
        /// The name of the data source on the page; it wins over a nested one.
        /// </summary>
        public string DatasourceId { get; set; }

        public bool? ApplyButton { get; set; }

        public bool? ExpressionPreview { get; set; }

        /// <summary>
        /// "and" or "or".
        /// </summary>
        public string MainLogic { get; set; }

        public string OnChange { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The fields and the data source hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.Attributes.SetAttribute("data-role", "filter");
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Filter", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (DatasourceId.HasValue())
            {
                settings["dataSource"] = new ClientHandlerDescriptor { HandlerName = DatasourceId };
            }
            else if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }

            if (ApplyButton.HasValue)
            {
                settings["applyButton"] = ApplyButton;
            }

            if (ExpressionPreview.HasValue)
            {
                settings["expressionPreview"] = ExpressionPreview;
            }

            if (MainLogic.HasValue())
            {
                settings["mainLogic"] = MainLogic;
            }

            if (Fields.Any())
            {
                settings["fields"] = Fields.Select(field => field.Serialize()).ToList();
            }

            return settings;
        }
    }
}
