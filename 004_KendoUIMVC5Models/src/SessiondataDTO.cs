/*
 * Carries one session record as settable properties, with no validation or behavior of its own.
 */
using System.Web;

namespace KendoUIMVC5.Models
{
    public class SessiondataDTO
    {
        public int Id { get; set; }
        public string ApplicationName { get; set; }
        public string FarmName { get; set; }
        public string DomainName { get; set; }
        public string ServerName { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Kept apart from Id, and both default to zero when unset.
        /// </summary>
        public int SessionId { get; set; }
    }
}
