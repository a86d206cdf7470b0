using System.Collections.Generic;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using KendoUIMvcApplication1.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The grid family's widgets rendered through their builders.
    /// </summary>
    public class GridTests
    {
        private static ViewContext NewViewContext()
        {
            return new ViewContext
            {
                HttpContext = new DefaultHttpContext(),
                ViewData = new ViewDataDictionary(new EmptyModelMetadataProvider(), new ModelStateDictionary())
            };
        }

        private static GridBuilder<T> NewGrid<T>() where T : class
        {
            return new GridBuilder<T>(new Grid<T>(NewViewContext(), new JavaScriptInitializer(), new UrlGenerator(), new GridHtmlBuilderFactory()));
        }

        [Fact]
        public void Patient_grid_renders_its_div_and_script_with_columns_toolbar_features_and_ajax_data_source()
        {
            var html = NewGrid<PatientModel>()
                .Name("patients")
                .Columns(columns =>
                {
                    columns.Bound(p => p.patientID).Title("Patient").Width(120);
                    columns.Bound(p => p.treatment).ClientTemplate("#= treatment.length # phases").Sortable(false);
                    columns.Command(command => { command.Edit(); command.Destroy(); }).Width(200);
                })
                .ToolBar(toolbar => toolbar.Create())
                .Pageable()
                .Sortable()
                .Filterable()
                .DataSource(dataSource => dataSource
                    .Ajax()
                    .PageSize(10)
                    .Model(model => model.Id(p => p.patientID))
                    .Read(read => read.Url("/Patient/Patient_Read"))
                    .Create(create => create.Url("/Patient/Patient_Create"))
                    .Update(update => update.Url("/Patient/Patient_Update"))
                    .Destroy(destroy => destroy.Url("/Patient/Patient_Delete")))
                .ToHtmlString();

            Assert.StartsWith("<div id=\"patients\"></div><script>", html);
            Assert.Contains("jQuery(\"#patients\").kendoGrid({", html);
            Assert.Contains("\"columns\":[{\"field\":\"patientID\",\"title\":\"Patient\",\"width\":\"120px\"}," +
                "{\"field\":\"treatment\",\"template\":\"#= treatment.length # phases\",\"sortable\":false}," +
                "{\"width\":\"200px\",\"command\":[{\"name\":\"edit\",\"text\":{\"edit\":\"Edit\",\"update\":\"Update\",\"cancel\":\"Cancel\"}},{\"name\":\"destroy\",\"text\":\"Delete\"}]}]", html);
            Assert.Contains("\"toolbar\":[{\"name\":\"create\",\"text\":\"Add new record\"}]", html);
            Assert.Contains("\"pageable\":true,\"sortable\":true,\"filterable\":{\"operators\":{", html);
            Assert.Contains("\"editable\":{\"mode\":\"inline\"}", html);
            Assert.Contains("\"read\":{\"url\":\"/Patient/Patient_Read\"}", html);
            Assert.Contains("\"destroy\":{\"url\":\"/Patient/Patient_Delete\"}", html);
            Assert.Contains("\"model\":{\"id\":\"patientID\"", html);
        }
    }
}
