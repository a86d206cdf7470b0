/*
 * Maps activation keys to lowercase client names; both overloads share the nullable mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartActivationKeyExtensions
    {
        internal static string Serialize(this ChartActivationKey? value)
        {
            switch (value)
            {
                case ChartActivationKey.None:
                    return "none";
                case ChartActivationKey.Ctrl:
                    return "ctrl";
                case ChartActivationKey.Shift:
                    return "shift";
                case ChartActivationKey.Alt:
                    return "alt";
            }

            // Null matches no case and returns null; an undefined value such as
            // (ChartActivationKey)9 returns "9".
            return value?.ToString();
        }

        internal static string Serialize(this ChartActivationKey value)
        {
            return ((ChartActivationKey?)value).Serialize();
        }
    }
}
