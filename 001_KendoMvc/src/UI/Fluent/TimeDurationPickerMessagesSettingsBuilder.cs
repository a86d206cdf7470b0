/*
 * Holds the text labels of a TimeDurationPicker. Each method writes one string straight into the
 * messages settings object it wraps and returns the builder, so calls can be chained in any order.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
	public class TimeDurationPickerMessagesSettingsBuilder : IHideObjectMembers
	{
		private readonly TimeDurationPickerMessagesSettings container;

		public TimeDurationPickerMessagesSettingsBuilder(TimeDurationPickerMessagesSettings settings)
		{
			container = settings;
		}

		public TimeDurationPickerMessagesSettingsBuilder Cancel(string value)
        {
            container.Cancel = value;
            return this;
        }

		public TimeDurationPickerMessagesSettingsBuilder Days(string value)
        {
            container.Days = value;
            return this;
        }

		public TimeDurationPickerMessagesSettingsBuilder Hours(string value)
        {
            container.Hours = value;
            return this;
        }

		public TimeDurationPickerMessagesSettingsBuilder Milliseconds(string value)
        {
            container.Milliseconds = value;
            return this;
        }

		public TimeDurationPickerMessagesSettingsBuilder Minutes(string value)
        {
            container.Minutes = value;
            return this;
        }

		public TimeDurationPickerMessagesSettingsBuilder Seconds(string value)
        {
            container.Seconds = value;
            return this;
        }

		/// <summary>
		/// Like the other setters, Set assigns its string as given, null or empty included, with no
		/// fallback applied here.
		/// </summary>
		public TimeDurationPickerMessagesSettingsBuilder Set(string value)
        {
            container.Set = value;
            return this;
        }

		Type IHideObjectMembers.GetType()
		{
			return base.GetType();
		}
	}
}
