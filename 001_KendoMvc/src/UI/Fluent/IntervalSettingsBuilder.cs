/*
 * Fills in the hour, minute and second of an interval by writing into the IntervalSettings passed
 * in. Each setter returns the same builder for chaining and stores its integer unchanged, with no
 * range check here.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class IntervalSettingsBuilder {
        private readonly IntervalSettings container;

        public IntervalSettingsBuilder(IntervalSettings settings) {
            container = settings;
        }

        public IntervalSettingsBuilder Hour(int hour)
        {
            container.Hour = hour;
            return this;
        }

        public IntervalSettingsBuilder Minute(int minute)
        {
            container.Minute = minute;
            return this;
        }

        public IntervalSettingsBuilder Second(int second)
        {
            container.Second = second;
            return this;
        }
    }        
}
