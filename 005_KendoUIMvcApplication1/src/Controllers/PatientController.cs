/*
 * Serves a Kendo grid of patients from hard-coded in-memory data. Grid puts the two-entry
 * treatment list into ViewData and renders the view with a one-patient collection. Patient_Read
 * returns that same collection as a DataSourceResult, letting Kendo apply the request's paging,
 * sorting and filtering. Create, update and delete store nothing: each sends the posted patient
 * back along with the model state. Every call rebuilds the data from scratch, so no state carries
 * over between requests.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNetCore.Mvc;
using KendoUIMvcApplication1.Models;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace KendoUIMvcApplication1.Controllers
{
    public class PatientController : Controller
    {
        public ActionResult Grid()
        {
            // The view reads this list under the "treatments" key.
            ViewData["treatments"] = CreatePhase();
            return View(Getpatient());
        }

        private PatientCollection Getpatient()
        {
            PatientCollection patcoll = new PatientCollection();
            List<PatientModel> patc = new List<PatientModel>();
            PatientModel pat = new PatientModel();
            pat.patientID = 12;
            // CreatePhase builds a new list on each call, so this list is not the ViewData one.
            pat.treatment = CreatePhase();
            patc.Add(pat);

            patcoll.patientCollection = patc;

            return patcoll;
        }

        private List<Treatment> CreatePhase()
        {
            List<Treatment> PaymentPhase = new List<Treatment>();
            PaymentPhase.Add(new Treatment { treatmentID = 1, treatment = "PreTreatment" });
            PaymentPhase.Add(new Treatment { treatmentID = 2, treatment = "PostTreatment" });
            return PaymentPhase;
        }

        [HttpPost]
        public ActionResult Patient_Read([DataSourceRequest]DataSourceRequest request, PatientModel patient)
        {
            // The patient argument is ignored. Data is rebuilt here, so posted edits never show up
            // in a read.
            var patientVar = Getpatient().patientCollection;
            return Json(patientVar.ToDataSourceResult(request));
        }

        [HttpPost]
        public ActionResult Patient_Update([DataSourceRequest]DataSourceRequest request, PatientModel patient)
        {
            if (Request.Form != null)
            {
                var id = Convert.ToInt32(Request.Form["PatientID"]);
                var Treatment = Request.Form["Treatment"];
            }
            // Passing ModelState puts any binding errors into the result for the grid to show.
            return Json(new[] { patient }.ToDataSourceResult(request, ModelState));
        }

        [HttpPost]
        public ActionResult Patient_Create([DataSourceRequest]DataSourceRequest request, PatientModel patient)
        {
            return Json(new[] { patient }.ToDataSourceResult(request, ModelState));
        }

        [HttpPost]
        public ActionResult Patient_Delete([DataSourceRequest]DataSourceRequest request, PatientModel patient)
        {
            return Json(new[] { patient }.ToDataSourceResult(request, ModelState));
        }
    }
}
