using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Popup placement options for the DateTimePicker. Each string is written only when it is
    /// non-null and HasValue() is true.
    /// </summary>
    public class DateTimePickerPopupSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the ID of the HTML element where the calendar will be appended.
        /// </summary>
        /// <example>
        /// <code>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .DateTimePickerView(view => view.Month(view => view.Model(model => model.WeekNumber(true))))
        ///     .Popup(popup => popup
        ///         .AppendTo("#container")
        ///         .Position("top")
        ///         .Origin("top left")
        ///     )
        /// )
        /// &lt;div id="container"&gt;
        /// &lt;/div&gt;
        /// </code>
        /// </example>
        public string AppendTo { get; set; }

        /// <summary>
        /// Gets or sets the origin point of the popup related to its parent element.
        /// </summary>
        /// <example>
        /// <code>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .DateTimePickerView(view => view.Month(view => view.Model(model => model.WeekNumber(true))))
        ///     .Popup(popup => popup
        ///         .AppendTo("#container")
        ///         .Position("top")
        ///         .Origin("top left")
        ///     )
        /// )
        /// &lt;div id="container"&gt;
        /// &lt;/div&gt;
        /// </code>
        /// </example>
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets the position of the popup.
        /// </summary>
        /// <example>
        /// <code>
        /// @(Html.Kendo().DateTimePicker()
        ///     .Name("DateTimePicker")
        ///     .DateTimePickerView(view => view.Month(view => view.Model(model => model.WeekNumber(true))))
        ///     .Popup(popup => popup
        ///         .AppendTo("#container")
        ///         .Position("top")
        ///         .Origin("top left")
        ///     )
        /// )
        /// &lt;div id="container"&gt;
        /// &lt;/div&gt;
        /// </code>
        /// </example>
        public string Position { get; set; }
        public DateTimePicker DateTimePicker { get; set; }

        /// <summary>
        /// Creates a dictionary that contains information about the settings for initializing and extending the DateTimePicker.
        /// </summary>
        /// <returns>The client-side script that initializes and extends the DateTimePicker.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The value is passed through unchanged, so the example's "#container" reaches the
            // client with its '#' intact.
            if (AppendTo != null && AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }

            // Origin and Position are free text such as "top left". Nothing here checks them
            // against allowed values.
            if (Origin != null && Origin.HasValue())
            {
                settings["origin"] = Origin;
            }

            if (Position != null && Position.HasValue())
            {
                settings["position"] = Position;
            }

            // When none of the three is set, the result is an empty map.
            return settings;
        }
    }
}
