/*
 * Carries just a user identifier as a single settable string property.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace KendoUIMVC5.Models
{
    public class UserToSend
    {
        public string UserId{ get; set; }
  
    }
}
