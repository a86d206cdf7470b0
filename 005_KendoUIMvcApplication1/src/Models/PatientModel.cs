/*
 * Data shapes for the patient grid: a collection wraps patients, and each patient holds its own
 * treatment list.
 */
using System.Collections.Generic;

namespace KendoUIMvcApplication1.Models
{
    public class PatientCollection
    {
        public List<PatientModel> patientCollection;
    }

    public class PatientModel
    {
        public int patientID;
        public List<Treatment> treatment;
    }

    public class Treatment
    {
        public int treatmentID;
        public string treatment;
    }
}
