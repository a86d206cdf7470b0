namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="MultiSelectPopupSettings"/> class.
    /// </summary>
    public class MultiSelectPopupSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectPopupSettingsBuilder" /> class.
        /// </summary>
        /// <param name="container">The popup settings.</param>
        public MultiSelectPopupSettingsBuilder(MultiSelectPopupSettings container)
        {
            // Calls write straight into this settings object, so several builders over the same
            // container share every change.
            this.Container = container;
        }
        
        protected MultiSelectPopupSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The CSS selector of the parent element to which the popup will be appended.
        /// </summary>
        /// <param name="value">The CSS selector.</param>
        public MultiSelectPopupSettingsBuilder AppendTo(string value)
        {
            // The selector is stored as given and is not checked here.
            this.Container.AppendTo = value;
            return this;
        }

        /// <summary>
        /// A string or object that defines the layout of the Popup relative to the anchor.
        /// Accepted strings are: offset, top, right, bottom, left, center.
        /// </summary>
        /// <param name="value">The origin value.</param>
        public MultiSelectPopupSettingsBuilder Origin(string value)
        {
            this.Container.Origin = value;
            return this;
        }

        /// <summary>
        /// The position of the Popup out of the specified origin.
        /// Accepted strings are: offset, top, right, bottom, left, center.
        /// If origin is set as object with values for h and v, then position should be set as object too.
        /// </summary>
        /// <param name="value">The position value.</param>
        public MultiSelectPopupSettingsBuilder Position(string value)
        {
            // Position is stored apart from Origin. Nothing here checks that both use the same
            // form, such as both being h and v objects.
            this.Container.Position = value;
            return this;
        }
    }
}
