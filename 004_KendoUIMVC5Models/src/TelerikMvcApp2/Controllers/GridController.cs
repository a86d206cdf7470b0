/*
 * Serves data to a Kendo grid: each request reads a JSON file from the content root, deserializes
 * it into records, applies the request's paging, sorting and filtering, and returns the result as
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using KendoUIMVC5.Models;
using System.IO;
using Newtonsoft.Json;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace TelerikMvcApp2.Controllers
{
    public class GridController : Controller
    {
        public ActionResult LoadGrid([DataSourceRequest] DataSourceRequest request)
        {
            var filePath = System.IO.Path.Combine(HttpContext.RequestServices.GetRequiredService<IWebHostEnvironment>().ContentRootPath, ("reduceddata.json"));
            // The file is read again on every call, so edits to it show without a restart; a
            // missing file throws.
            String jsondata = System.IO.File.ReadAllText(filePath);
            var linq = JsonConvert.DeserializeObject<List<ExampleModel>>(jsondata);
            DataSourceResult result = linq.ToDataSourceResult(request);
            return Json(result);
        }
    }
}
