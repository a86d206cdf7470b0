namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the color and its range of the CircularProgressBar.
    /// </summary>
    public class CircularProgressBarColorBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This wraps a single color entry, so each From/To range needs its own builder over its
        /// own settings instance.
        /// </summary>
        private readonly CircularProgressBarColor container;

        /// <summary>
        /// Creates a new instance of type <see cref="CircularProgressBarColorBuilder"/>.
        /// </summary>
        /// <param name="settings">The color settings instance that should be configured.</param>
        public CircularProgressBarColorBuilder(CircularProgressBarColor settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the color.
        /// </summary>
        /// <param name="value">The color value to set.</param>
        /// <returns>The object itself.</returns>
        public CircularProgressBarColorBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Sets the start of the color range.
        /// </summary>
        /// <param name="value">The start value to set.</param>
        /// <returns>The object itself.</returns>
        public CircularProgressBarColorBuilder From(double value)
        {
            // From and To are stored independently. Nothing here checks that From is not greater
            // than To, so a range of From(80) To(20) is kept as written.
            container.From = value;
            return this;
        }

        /// <summary>
        /// Sets the end of the color range.
        /// </summary>
        /// <param name="value">The end value to set.</param>
        /// <returns>The object itself.</returns>
        public CircularProgressBarColorBuilder To(double value)
        {
            container.To = value;
            return this;
        }
    }
}
