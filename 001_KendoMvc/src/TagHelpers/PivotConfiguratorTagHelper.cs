using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the pivot configurator: its div and initialization script, bound to a
    /// nested pivot-datasource or to a pivot data source on the page (datasource-id).
    /// </summary>
    [HtmlTargetElement("kendo-pivotconfigurator")]
    [RestrictChildren("pivot-datasource")]
    public class PivotConfiguratorTagHelper : TagHelperBase, IDataBoundWidget<PivotDataSourceTagHelper>
    {
        public PivotConfiguratorTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public PivotDataSourceTagHelper Datasource { get; set; }

        /// <summary>
        /// The name of a pivot data source on the page; it wins over a nested one.
        /// </summary>
        public string DatasourceId { get; set; }

        public bool? Filterable { get; set; }

        public string Height { get; set; }

        /// <summary>
        /// Sorting of the fields, and whether a sorted field may be unsorted.
        /// </summary>
        public bool? SortableAllowUnsort { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The data source hands itself over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "PivotConfigurator", Serialize());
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

            if (Filterable.HasValue)
            {
                settings["filterable"] = Filterable;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            if (SortableAllowUnsort.HasValue)
            {
                settings["sortable"] = new PivotConfiguratorSortableSettings { AllowUnsort = SortableAllowUnsort }.ToJson();
            }

            return settings;
        }
    }
}
