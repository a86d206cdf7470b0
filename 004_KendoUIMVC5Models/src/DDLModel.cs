/*
 * Carries a configuration type, a name and an integer value.
 */
using System.Web;

namespace KendoUIMVC5.Models
{
    public class DDLModel
    {
        public string ConfigTypes { get; set; }
        public string ConfigNames { get; set; }
        public int Values { get; set; }

    }
}
