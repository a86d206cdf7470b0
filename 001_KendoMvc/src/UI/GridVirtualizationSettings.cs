/*
 * Holds a virtualization on/off flag and an optional mode.
 */
namespace Kendo.Mvc.UI
{
    public class GridVirtualizationSettings
    {
        public bool Enabled { get; set; }

        public GridVirtualizationMode? Mode { get; set; }
    }
}
