/*
 * Renders a gantt as an empty div with an id, plus an initialization script built from its
 * settings. ProcessAsync first runs the child content so the datasource and columns tags can
 * attach themselves through the Datasource and Columns properties, and only then runs the base
 * processing. Tasks, dependencies, resources and assignments come either from that child or from
 * enumerables bound as attributes, and each part is written only when it was given.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the gantt: its div and initialization script, with the tasks from a
    /// nested datasource or bind-to, the dependencies, resources and assignments given as
    /// attributes, and the columns child.
    /// </summary>
    [HtmlTargetElement("kendo-gantt")]
    [RestrictChildren("datasource", "columns")]
    public class GanttTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        public GanttTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        [HtmlAttributeNotBound]
        public GanttColumnsTagHelper Columns { get; set; }

        /// <summary>
        /// The tasks, when no datasource child is given.
        /// </summary>
        public IEnumerable BindTo { get; set; }

        public IEnumerable BindDependenciesTo { get; set; }

        public IEnumerable BindResourcesTo { get; set; }

        public IEnumerable BindAssignmentsTo { get; set; }

        [HtmlAttributeName("assignments-datataskidfield")]
        public string AssignmentsDataTaskIdField { get; set; }

        [HtmlAttributeName("assignments-dataresourceidfield")]
        public string AssignmentsDataResourceIdField { get; set; }

        [HtmlAttributeName("assignments-datavaluefield")]
        public string AssignmentsDataValueField { get; set; }

        public string Height { get; set; }

        public string OnChange { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs before Id is read, so the id attribute set below carries the
            // generated value.
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The content is cleared so the div is empty; the child tags only supply settings and
            // render nothing themselves.
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Gantt", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                // Only the change event is wired, and OnChange is passed through CreateHandler
                // rather than written as a plain string.
                events["change"] = CreateHandler(OnChange);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // A nested datasource tag takes precedence: BindTo is used only when no datasource
            // child attached itself, and with neither the dataSource setting is left out.
            if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }
            else if (BindTo != null)
            {
                settings["dataSource"] = BindTo;
            }

            if (BindDependenciesTo != null)
            {
                settings["dependencies"] = BindDependenciesTo;
            }

            if (Columns != null && Columns.Any())
            {
                settings["columns"] = Columns.Select(c => c.Serialize()).ToList();
            }

            if (BindResourcesTo != null)
            {
                // Resources are wrapped as {dataSource: ...}, while dependencies are written as
                // the bare enumerable.
                settings["resources"] = new Dictionary<string, object> { ["dataSource"] = BindResourcesTo };
            }

            // Assignments gather the bound data and up to three field names, and the object is
            // written only if at least one is set; for example, only
            // assignments-datavaluefield="Units" gives {dataValueField: "Units"} with no
            // dataSource.
            var assignments = new Dictionary<string, object>();

            if (BindAssignmentsTo != null)
            {
                assignments["dataSource"] = BindAssignmentsTo;
            }

            var fields = new Dictionary<string, string>
            {
                ["dataTaskIdField"] = AssignmentsDataTaskIdField,
                ["dataResourceIdField"] = AssignmentsDataResourceIdField,
                ["dataValueField"] = AssignmentsDataValueField
            };

            foreach (var field in fields.Where(f => f.Value.HasValue()))
            {
                assignments[field.Key] = field.Value;
            }

            if (assignments.Any())
            {
                settings["assignments"] = assignments;
            }

            if (Height.HasValue())
            {
                // Height is written as the given text, so a value such as "600px" passes through
                // unchanged.
                settings["height"] = Height;
            }

            return settings;
        }
    }
}
