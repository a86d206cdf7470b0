using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder that writes straight into the settings object passed in; each call overwrites
    /// the previous value and returns this so calls can be chained.
    /// </summary>
    public class DropDownListMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly DropDownListMessagesSettings container;

        public DropDownListMessagesSettingsBuilder(DropDownListMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Gets or sets the text in the widget when the data source returns no results.
        /// </summary>
        public DropDownListMessagesSettingsBuilder NoData(string value)
        {
            container.NoData = value;

            return this;
        }
        /// <summary>
        /// Explicit implementation keeps GetType off the fluent surface while still returning the
        /// runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
