/*
 * Holds the values a view shows and edits for one FactureViewModel record. DataAnnotations
 * attributes supply the labels, render the three dates as date-only fields and limit the length of
 * the new number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace KendoUIMVC5.Models
{
    public class FactureViewModel
    {
        public int IdFacture { get; set; }

        [Display(Name = "DateDebut")]
        [DataType(DataType.Date)]
        public DateTime DateDebut { get; set; }

        [Display(Name = "DateFin")]
        [DataType(DataType.Date)]
        public DateTime DateFin { get; set; }

        [Display(Name = "DateFacturation")]
        [DataType(DataType.Date)]
        public DateTime DateFacturation { get; set; }

        [Display(Name = "NumeroFactureActuel")]
        public string NumeroFactureActuel { get; set; }

        /// <summary>
        /// Validation fails above 25 characters, with error text from the LongueurMaximum resource
        /// in ValidationMessages. A null value passes this check.
        /// </summary>
        [StringLength(25, ErrorMessageResourceName = "LongueurMaximum", ErrorMessageResourceType = typeof(ValidationMessages))]
        [Display(Name = "NouveauNumeroFacture")]
        public string NouveauNumeroFacture { get; set; }



    }
}
