/*
 * Holds a customer's ID, name and type, where the type is an object with its own ID and name.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace KendoUIMVC5.Models
{
    public class CustomerViewModel
    {
        public int Customer_ID { get; set; }
        public string Customer_Name { get; set; }
        /// <summary>
        /// MVC renders this property with the editor template named CustomerTypeEditor instead of
        /// the default editor.
        /// </summary>
        [UIHint("CustomerTypeEditor")]
        public Defined_Value Customer_Type { get; set; }
    }

    public class Defined_Value
    {
        public Defined_Value()
        {
        }

        public int Value_ID { get; set; }
        public string Value_Name { get; set; }
    }
}
