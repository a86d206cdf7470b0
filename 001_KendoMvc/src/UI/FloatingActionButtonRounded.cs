using System;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the available Floating Action Button rounded modes.
    /// </summary>
    public enum FloatingActionButtonRounded
    {
        /// <summary>
        /// Sets the root element border-radius to "$border-radius-sm".
        /// </summary>
        Small,
        /// <summary>
        /// Sets the root element border-radius to "$border-radius-md".
        /// </summary>
        Medium,
        /// <summary>
        /// Sets the root element border-radius to "$border-radius-lg".
        /// </summary>
        Large,
        /// <summary>
        /// Sets a circular border-radius (that is, 50%) to the root element.
        /// </summary>
        Full,
        /// <summary>
        /// Sets the border-radius to 0 for the root element.
        /// </summary>
        None
    }

    /// <summary>
    /// Maps each rounded mode to the lowercase token the client widget expects, so renaming an enum
    /// member never changes the emitted option value.
    /// </summary>
    internal static class FloatingActionButtonRoundedExtensions
    {
        /// <summary>
        /// A null value falls through the switch and returns null, so callers can pass an unset
        /// option straight through. A member added to the enum without a case here is emitted by
        /// its C# name, for example "ExtraLarge", not lowercase.
        /// </summary>
        internal static string Serialize(this FloatingActionButtonRounded? value)
        {
            switch (value)
            {
                case FloatingActionButtonRounded.Small: return "small";
                case FloatingActionButtonRounded.Medium: return "medium";
                case FloatingActionButtonRounded.Large: return "large";
                case FloatingActionButtonRounded.Full: return "full";
                case FloatingActionButtonRounded.None: return "none";
            }

            return value?.ToString();
        }

        /// <summary>
        /// Defers to the nullable overload so both forms share one mapping table.
        /// </summary>
        internal static string Serialize(this FloatingActionButtonRounded value)
        {
            return Serialize((FloatingActionButtonRounded?)value);
        }
    }
}
