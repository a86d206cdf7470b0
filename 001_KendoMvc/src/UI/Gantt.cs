/*
 * Holds the options of a client gantt over task and dependency data and turns them into its
 * initialization script and a host div. Serialize always writes the task and dependency data
 * sources. It adds columns, resources, assignments and height only when they are set or non-empty.
 * The assignments object gathers its own data source and field names and is dropped when all of
 * them are empty. WriteHtml emits an empty div that carries the widget's id and HTML attributes.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The gantt: a div and the script that turns it into a gantt over its task and dependency
    /// data sources, with its columns, resources and assignments.
    /// </summary>
    public class Gantt<TTaskModel, TDependenciesModel> : WidgetBase
        where TTaskModel : class, IGanttTask
        where TDependenciesModel : class, IGanttDependency
    {
        public Gantt(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
            DependenciesDataSource = new DataSource();
            AssignmentsDataSource = new DataSource();
            Columns = new List<GanttColumnBase<TTaskModel>>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        public DataSource DependenciesDataSource { get; private set; }

        public List<GanttColumnBase<TTaskModel>> Columns { get; private set; }

        /// <summary>
        /// The resources that can be assigned to tasks.
        /// </summary>
        public IEnumerable Resources { get; set; }

        public DataSource AssignmentsDataSource { get; private set; }

        public string AssignmentsDataTaskIdField { get; set; }

        public string AssignmentsDataResourceIdField { get; set; }

        public string AssignmentsDataValueField { get; set; }

        public string Height { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            // These two keys are written even when their ToJson is empty, unlike the assignments
            // data source below.
            json["dataSource"] = DataSource.ToJson();
            json["dependencies"] = DependenciesDataSource.ToJson();

            if (Columns.Any())
            {
                json["columns"] = Columns.ToJson();
            }

            if (Resources != null)
            {
                // The resources are put as they are under a dataSource key. Only null is checked,
                // so an empty collection is still written.
                json["resources"] = new Dictionary<string, object> { ["dataSource"] = Resources };
            }

            var assignments = new Dictionary<string, object>();
            var dataSource = AssignmentsDataSource.ToJson();

            // The assignments data source is added only when its ToJson has entries.
            if (dataSource.Any())
            {
                assignments["dataSource"] = dataSource;
            }

            // A key-to-value table lets one loop add only the names that are set. A null or empty
            // name drops its key.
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

            // With no data source entries and no field names, the assignments key is left out. One
            // field name alone is enough to write it.
            if (assignments.Any())
            {
                json["assignments"] = assignments;
            }

            if (Height.HasValue())
            {
                // Height is written as the given string, with no unit added.
                json["height"] = Height;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Gantt", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The div has no content. It only carries Id and the HTML attributes.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
