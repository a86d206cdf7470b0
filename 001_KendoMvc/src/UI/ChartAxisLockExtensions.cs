/*
 * Maps lock choices to "none", "x" or "y"; both overloads use the one switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartAxisLockExtensions
    {
        internal static string Serialize(this ChartAxisLock? value)
        {
            switch (value)
            {
                case ChartAxisLock.None:
                    return "none";
                case ChartAxisLock.X:
                    return "x";
                case ChartAxisLock.Y:
                    return "y";
            }

            // Null gives null; an undefined value gives its number as text, for example "3".
            return value?.ToString();
        }

        internal static string Serialize(this ChartAxisLock value)
        {
            return ((ChartAxisLock?)value).Serialize();
        }
    }
}
