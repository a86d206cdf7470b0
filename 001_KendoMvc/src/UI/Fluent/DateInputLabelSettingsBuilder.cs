using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the DateInput's label.
    /// </summary>
    public class DateInputLabelSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The builder keeps a reference to the settings object rather than a copy, so each call
        /// below changes the settings the caller passed in.
        /// </summary>
        private readonly DateInputLabelSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="DateInputLabelSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The DateInput's label settings.</param>
        public DateInputLabelSettingsBuilder(DateInputLabelSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Defines the text that would be rendered in the label element.
        /// </summary>
        /// <param name="value">The text content of the label.</param>
        public DateInputLabelSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        /// <summary>
        /// When set to true, the component will be rendered as "floating label" type.
        /// The label text will be placed inside DateInput when there is no value.
        /// Otherwise, it will be positioned above the DateInput, shifted to top-left corner.
        /// </summary>
        /// <param name="value">The floating setting of the label.</param>
        public DateInputLabelSettingsBuilder Floating(bool value)
        {
            container.Floating = value;
            return this;
        }

        /// <summary>
        /// Explicit interface implementation, so GetType is reachable only through an
        /// IHideObjectMembers reference and stays hidden from the fluent chain's member list.
        /// </summary>
        System.Type IHideObjectMembers.GetType()
        {
            // Calls the object's own GetType, so the runtime type is returned and the call does
            // not recurse.
            return GetType();
        }
    }
}
