/*
 * Holds a web service URL and an on/off flag for the grid.
 */
namespace Kendo.Mvc.UI
{
    public class GridWebServiceSettings
    {
        public string Url { get; set; }

        public bool Enabled { get; set; }
    }
}
