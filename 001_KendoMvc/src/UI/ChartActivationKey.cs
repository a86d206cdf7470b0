/*
 * Modifier key choices, written to the client as lowercase names.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartActivationKey
    {
        None,
        Ctrl,
        Shift,
        Alt
    }
}
