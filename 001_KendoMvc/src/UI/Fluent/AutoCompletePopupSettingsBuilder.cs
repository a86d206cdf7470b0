namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for popup settings.
    /// </summary>
    public class AutoCompletePopupSettingsBuilder
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AutoCompletePopupSettingsBuilder"/> class.
        /// </summary>
        public AutoCompletePopupSettingsBuilder(AutoCompletePopupSettings container)
        {
            // The builder writes straight into this instance, so the caller sees every change
            // without a separate build step.
            Container = container;
        }

        /// <summary>
        /// Sets a reference for mounting the AutoComplete popup.
        /// </summary>
        public AutoCompletePopupSettingsBuilder AppendTo(string value)
        {
            // Each setter returns the same builder so calls can be chained; a later call to the
            // same method overwrites the earlier value.
            Container.AppendTo = value;

            return this;
        }

        /// <summary>
        /// Sets the position from which the AutoComplete popup props are calculated.
        /// </summary>
        public AutoCompletePopupSettingsBuilder Origin(string value)
        {
            // The value is stored as given and is not validated here.
            Container.Origin = value;

            return this;
        }

        /// <summary>
        /// Sets the position of the AutoComplete popup relative to the AutoComplete.
        /// </summary>
        public AutoCompletePopupSettingsBuilder Position(string value)
        {
            // Position is also stored unchecked; how it combines with Origin is decided on the
            // client.
            Container.Position = value;

            return this;
        }

        /// <summary>
        /// Gets the container being configured.
        /// </summary>
        protected AutoCompletePopupSettings Container { get; private set; }
    }
}
