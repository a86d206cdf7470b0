using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
	public class TimePickerBuilder : DatePickerBuilderBase<TimePicker, TimePickerBuilder>, IHideObjectMembers
	{
		public TimePickerBuilder(TimePicker component) : base(component)
		{
		}
	
		/// <summary>
		/// The TimeSpan becomes a DateTime with the same ticks, counted from DateTime.MinValue. For
		/// example, 15:30 gives MinValue plus 15.5 hours. A span of a day or more spills into the
		/// date part. A negative span throws ArgumentOutOfRangeException.
		/// </summary>
		public TimePickerBuilder Value(TimeSpan? time)
		{
			if(time.HasValue) 
			{
				Component.Value = new DateTime(time.Value.Ticks); // On binding kendo uses the Date part of the value timespans and take only the time part 
			}
			else 
			{
				Component.Value = null;
			}

			return this;
		}

		/// <summary>
		/// Uses the same tick conversion as Value, with the same limits on spans of a day or more
		/// and on negative spans.
		/// </summary>
		public TimePickerBuilder Min(TimeSpan value)
		{
			Component.Min = new DateTime(value.Ticks); // On binding kendo uses the Date part of the value timespans and take only the time part

			return this;
		}

		/// <summary>
		/// DateTime.Parse uses the current culture. Null throws ArgumentNullException and
		/// unparsable text throws FormatException. A time-only string such as "15:00" gets the
		/// current day as its date part.
		/// </summary>
		public TimePickerBuilder Min(string value)
		{
			Component.Min = DateTime.Parse(value); // The string value is expected to be either a date time, precise time or a human readable time ("15:00", for example).

			return this;
		}

		public TimePickerBuilder Max(TimeSpan value)
		{
			Component.Max = new DateTime(value.Ticks); // On binding kendo uses the Date part of the value timespans and take only the time part

			return this;
		}

		public TimePickerBuilder Max(string value)
		{
			Component.Max = DateTime.Parse(value); // The string value is expected to be either a date time, precise time or a human readable time ("15:00", for example).

			return this;
		}

		public TimePickerBuilder InputMode(string value)
		{
			Component.InputMode = value;

			return this;
		}

		public TimePickerBuilder Interval(int interval)
		{
			Component.Interval = interval;

			return this;
		}

		/// <summary>
		/// Enabled is set before the action runs, so the action can still switch it off. This
		/// overload writes IntervalSettings, not Interval.
		/// </summary>
		public TimePickerBuilder Interval(Action<IntervalSettingsBuilder> action)
		{
			Component.IntervalSettings.Enabled = true;
			action.Invoke(new IntervalSettingsBuilder(Component.IntervalSettings));

			return this;
		}

		public TimePickerBuilder FocusTime(DateTime dateTime)
		{
			Component.FocusTime = dateTime;

			return this;
		}

		public TimePickerBuilder BindTo(IList<DateTime> dates)
		{
			Component.Dates = dates;

			return this;
		}

		public TimePickerBuilder ComponentType(string value)
		{
			Component.ComponentType = value;

			return this;
		}

		public TimePickerBuilder Size(ComponentSize? value)
		{
			Component.Size = value;

			return this;
		}

		public TimePickerBuilder Rounded(Rounded? value)
		{
			Component.Rounded = value;

			return this;
		}

		public TimePickerBuilder FillMode(FillMode value)
		{
			Component.FillMode = value;

			return this;
		}

		public TimePickerBuilder Messages(Action<TimePickerMessagesSettingsBuilder> configurator)
		{
			configurator(new TimePickerMessagesSettingsBuilder(Component.Messages));

			return this;
		}

		public TimePickerBuilder Popup(Action<TimePickerPopupSettingsBuilder> configurator)
		{
			configurator(new TimePickerPopupSettingsBuilder(Component.Popup));

			return this;
		}

		Type IHideObjectMembers.GetType()
		{
			return base.GetType();
		}
	}
}
