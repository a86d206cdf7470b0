/*
 * Plain data-carrier classes hold producers, sites, user roles and a user profile that groups
 * them, with no behavior beyond property storage. DtoUserProfile pairs single string ids and
 * display names with collections of the producer, site and role objects.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace KendoUIMVC5.Models
{
    public class DTOProducer
    {

        public long Producer_ID { get; set; }
        private string _description;
        public string Description
        {
            get
            {
                // The null-coalescing assignment swaps a stored null for an empty string on the
                // first read and keeps it, so this getter never returns null. Setting null and
                // then reading gives "".
                return _description ?? (_description = string.Empty);
            }
            set
            {
                _description = value;
            }
        }
        
    }
    public class DTOSite
    {
        public long Site_ID { get; set; }
        public int Producer_ID { get; set; }
        private string _description;
        public string Description
        {
            get
            {
                // Same lazy empty-string fallback as DTOProducer.Description.
                return _description ?? (_description = string.Empty);
            }
            set
            {
                _description = value;
            }
        }
    }
    public class DtoUserProfile
    {
        public long UserId { get; set; }

        /// <summary>
        /// DisplayName gives MVC label helpers "User Name" in place of the property name.
        /// </summary>
        [DisplayName("User Name")]
        public string UserName { get; set; }

        [DisplayName("Email")]
        public string Email { get; set; }

        public string ProducerId { get; set; }
        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns it. The same holds for
        /// Roles and Sites.
        /// </summary>
        public ICollection<DTOProducer> Producer
        { get; set; }

        [DisplayName("Producer")]
        public string ProducerName { get; set; }
        public string RoleId { get; set; }

        public ICollection<DtoUserRoles> Roles
        { get; set; }

        [DisplayName("Roles")]
        public string RoleName { get; set; }
        public string SiteId { get; set; }

        public ICollection<DTOSite> Sites
        { get; set; }

        [DisplayName("Sites")]
        public string SiteName { get; set; }
    }

    public  class DtoUserRoles
    {
        public long RoleId { get; set; }
        public string RoleName { get; set; }
    }
}
