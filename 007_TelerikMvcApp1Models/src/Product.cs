/*
 * Plain data model pairing a product's integer ID with its name.
 */
namespace TelerikMvcApp1.Models
{
    public class Product
    {
        public int ProductID { get; set; }
        public string ProductName { get; set; }
    }
}
