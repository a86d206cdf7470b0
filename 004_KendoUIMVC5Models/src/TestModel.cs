/*
 * Plain data holder with one boolean and two strings, no behavior.
 */
namespace KendoUIMVC5.Models
{
    public class TestModel
    {
        public bool Input { get; set; }

        public string Name { get; set; }

        public string PartialViewName { get; set; }
    }
}
