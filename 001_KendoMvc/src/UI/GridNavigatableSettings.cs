/*
 * Holds a single Enabled flag; no serialization is defined here.
 */
namespace Kendo.Mvc.UI
{
    public class GridNavigatableSettings
    {
        public GridNavigatableSettings()
        {
        }

        public bool Enabled
        {
            get;
            set;
        }
    }
}
