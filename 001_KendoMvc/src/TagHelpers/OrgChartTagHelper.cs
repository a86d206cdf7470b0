/*
 * Renders the kendo-orgchart tag as a div with data-role "orgchart", plus a script that starts the
 * OrgChart widget on it. Only orgchart-datasource and messages tags are allowed inside.
 * ProcessAsync awaits them first so they can set Datasource and Messages before the base
 * ProcessAsync serializes the options. The data source comes either from the nested tag or, by
 * name, from a data source declared elsewhere on the page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;kendo-orgchart&gt;: the org chart's div and initialization script, with its data source
    /// and messages children.
    /// </summary>
    [HtmlTargetElement("kendo-orgchart")]
    [RestrictChildren("orgchart-datasource", "messages")]
    public class OrgChartTagHelper : TagHelperBase, IDataBoundWidget<OrgChartDataSourceTagHelper>
    {
        public OrgChartTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public OrgChartDataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public OrgChartMessagesSettingsTagHelper Messages { get; set; }

        /// <summary>
        /// The name of a data source declared elsewhere on the page.
        /// </summary>
        public string DatasourceId { get; set; }

        public bool? Editable { get; set; }

        public string GroupField { get; set; }

        public string OnChange { get; set; }

        public string OnCollapse { get; set; }

        public string OnExpand { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This must run before the base call so that the nested data source and messages are
            // attached when the options are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // The data-role attribute is added alongside the generated id and name.
            TagBuilder tagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> { { "data-role", "orgchart" } });

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tagBuilder);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "OrgChart", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                // Each handler name becomes an entry under its event, and events without a name
                // are left out.
                events["change"] = CreateHandler(OnChange);
            }
            if (OnCollapse.HasValue())
            {
                events["collapse"] = CreateHandler(OnCollapse);
            }
            if (OnExpand.HasValue())
            {
                events["expand"] = CreateHandler(OnExpand);
            }
            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }
            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Datasource != null)
            {
                // A nested data source wins; DatasourceId is used only when no nested tag set
                // Datasource.
                settings["dataSource"] = Datasource.Serialize();
            }
            else if (DatasourceId.HasValue())
            {
                // The name is passed through CreateHandler, the same treatment the event handler
                // names get above, instead of being written as plain text.
                settings["dataSource"] = CreateHandler(DatasourceId);
            }
            if (Editable.HasValue)
            {
                // False is written too; only a null Editable is left out.
                settings["editable"] = Editable;
            }
            if (GroupField.HasValue())
            {
                settings["groupField"] = GroupField;
            }
            if (Messages != null)
            {
                var messages = Messages.Serialize();
                // An empty messages tag adds no key.
                if (messages.Any())
                {
                    settings["messages"] = messages;
                }
            }
            return settings;
        }
    }
}
