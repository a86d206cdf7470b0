/*
 * Carries a single settable integer through a parameterless constructor.
 */
using System.Web;

namespace KendoUIMVC5.Models
{
    public class ViewModel
    {
        public ViewModel() { }

        /// <summary>
        /// Reads zero until assigned, because int defaults to zero.
        /// </summary>
        public int SelectedPersonId { get; set; }
    }
}
