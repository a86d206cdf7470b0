/*
 * Plain property holders for search filter values, with the dates kept as unparsed strings and the
 * communication type nested as its own object.
 */
using System;
using System.Web;
namespace KendoGrid.Models
{
    public class SearchCriteria
    {
        public bool isActive { get; set; }
        public string DateFrom { get; set; }
        public string DateTo { get; set; }
        public bool Forever { get; set; }
        /// <summary>
        /// Stays null until a caller assigns it, because nothing here creates one.
        /// </summary>
        public CommunicationType SearchCommunicationType { get; set; }
    }

    public class CommunicationType
    {
        public int Type { get; set; }
        
    }
}
