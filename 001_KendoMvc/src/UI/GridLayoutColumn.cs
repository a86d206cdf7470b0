/*
 * One column track; its Width becomes one entry of grid-template-columns.
 */
namespace Kendo.Mvc.UI
{
    public class GridLayoutColumn
    {
        public string Width { get; set; }

        public GridLayout GridLayout { get; set; }
    }
}
