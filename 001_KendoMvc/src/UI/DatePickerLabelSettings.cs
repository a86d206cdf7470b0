using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Floating-label options for the DatePicker. The resulting map holds at most the "content" and
    /// "floating" keys.
    /// </summary>
    public class DatePickerLabelSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Sets the text of the floating label.
        /// </summary>
        /// <example>
        /// <code>
        /// @(Html.Kendo().DatePicker()
        ///     .Name("DatePicker")
        ///     .Label(label => label
        ///         .Content("Type or select a date")
        ///         .Floating(false)
        ///     )
        /// )
        /// </code>
        /// </example>
        public string Content { get; set; }

        public ClientHandlerDescriptor ContentHandler { get; set; }

        /// <summary>
        /// Specifies whether the DatePicker should display a floating label.
        /// </summary>
        /// <example>
        /// <code>
        /// @(Html.Kendo().DatePicker()
        ///     .Name("DatePicker")
        ///     .Label(label => label
        ///         .Content("Type or select a date")
        ///         .Floating(false)
        ///     )
        /// )
        /// </code>
        /// </example>
        public bool? Floating { get; set; }
        public DatePicker DatePicker { get; set; }

        /// <summary>
        /// Creates a dictionary that contains information about the settings for initializing and extending the DatePicker.
        /// </summary>
        /// <returns>The client-side script that initializes and extends the DatePicker.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A handler wins over plain text. When both are set, only the handler is written under
            // "content". Content is written only when it is non-null and HasValue() is true.
            if (ContentHandler?.HasValue() ?? false)
            {
                settings["content"] = ContentHandler;
            }
            else if (Content != null && Content.HasValue())
            {
                settings["content"] = Content;
            }

            // Both false and true are written. Only an unset Floating leaves the key out.
            if (Floating.HasValue)
            {
                settings["floating"] = Floating;
            }

            return settings;
        }
    }
}
