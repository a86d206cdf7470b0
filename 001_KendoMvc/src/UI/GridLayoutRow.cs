/*
 * One row track; its Height becomes one entry of grid-template-rows.
 */
namespace Kendo.Mvc.UI
{
    public class GridLayoutRow
    {
        public string Height { get; set; }

        public GridLayout GridLayout { get; set; }
    }
}
