/*
 * Wraps a list of FactureViewModel records so a single model can carry them.
 */
using System.Collections.Generic;
using System.Web;

namespace KendoUIMVC5.Models
{
    public class SampleModel
    {
        public List<FactureViewModel> Factures { get; set; }

       
    }
}
