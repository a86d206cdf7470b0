/*
 * Serves employee data loaded by Movie. Index hands the full list to its view through ViewData.
 * GetData and PutData return the full list, or the rows matching one eid, as JSON.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNetCore.Mvc;
using KendoUIMvcApplication1.Models;

namespace KendoUIMvcApplication1.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            List<EmpPro> products = new Movie().GetData();
            ViewData["products"] = products;
            return View();
        }
        [AcceptVerbs("GET")]
        public JsonResult GetData()
        {
            List<EmpPro> products = new Movie().GetData();
            return Json(products);

        }
        /// <summary>
        /// Only reads: serializes the rows whose eid equals the argument, or null when Movie's
        /// query failed.
        /// </summary>
        [AcceptVerbs("GET")]
        public JsonResult PutData(int eid)
        {
            List<EmpPro> products = new Movie().PutData(eid);
            return Json(products);

        }
        public ActionResult About()
        {
            return View();
        }
    }
}
