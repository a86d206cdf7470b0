namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the configuration API for the <see cref="MultiViewCalendarRangeSettings"/> class.
    /// </summary>
    public class MultiViewCalendarRangeSettingsBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiViewCalendarRangeSettingsBuilder" /> class.
        /// </summary>
        /// <param name="container">The views settings.</param>
        public MultiViewCalendarRangeSettingsBuilder(MultiViewCalendarRangeSettings container)
        {
            // Start and End write into this settings object.
            this.Container = container;
        }
        
        protected MultiViewCalendarRangeSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The start of the range of date being displayed within the Range calendar.
        /// </summary>
        /// <param name="value">The date.</param>
        public MultiViewCalendarRangeSettingsBuilder Start(DateTime value)
        {
            // Start and End are set independently. Nothing here checks that Start falls before
            // End.
            this.Container.Start = value;
            return this;
        }

        /// <summary>
        /// The end of the range of date being displayed within the Range calendar.
        /// </summary>
        /// <param name="value">The date.</param>
        public MultiViewCalendarRangeSettingsBuilder End(DateTime value)
        {
            this.Container.End = value;
            return this;
        }
    }
}
