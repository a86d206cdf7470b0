/*
 * Maps ActionButtonsOrientation values to "horizontal" or "vertical", and both overloads share one
 * switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class ActionButtonsOrientationExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ActionButtonsOrientation? value)
        {
            switch (value)
            {
                case ActionButtonsOrientation.Horizontal: return "horizontal";
                case ActionButtonsOrientation.Vertical: return "vertical";
            }

            // Null falls through the switch and returns null; a value outside the two names
            // returns its number as text.
            return value?.ToString();
        }

        internal static string Serialize(this ActionButtonsOrientation value)
        {
            return Serialize((ActionButtonsOrientation?)value);
        }
    }
}
