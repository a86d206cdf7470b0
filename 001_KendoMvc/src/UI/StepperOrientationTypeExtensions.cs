/*
 * Turns a stepper orientation into the lowercase name written into the client settings. The
 * non-nullable overload lifts its argument to nullable and goes through the same switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class StepperOrientationTypeExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this StepperOrientationType? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case StepperOrientationType.Horizontal: return "horizontal";
                    case StepperOrientationType.Vertical: return "vertical";
                }
            }

            // A value that matches neither named member, such as (StepperOrientationType)5, falls
            // through to its ToString form, here "5"; null stays null.
            return value?.ToString();
        }

        internal static string Serialize(this StepperOrientationType value)
        {
            return Serialize((StepperOrientationType?)value);
        }
    }
}
