namespace Kendo.Mvc.UI
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Defines a common interface for all Date pickers.
    /// </summary>
    public interface IPicker : IInputComponent<DateTime>
    {
        /// <summary>
        /// Gets or sets whether the picker is enabled.
        /// Disabled pickers are readonly and users cannot change it.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the culture that the picker is initialized with.
        /// </summary>
        string Culture { get; set; }

        /// <summary>
        /// Gets or sets the format string that is used to parse and display the selected value.
        /// </summary>
        string Format { get; set; }

        /// <summary>
        /// Gets the culture info instance.
        /// </summary>
        CultureInfo CultureInfo { get; }
    }
}
