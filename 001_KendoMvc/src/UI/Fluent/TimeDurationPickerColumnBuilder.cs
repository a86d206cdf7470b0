/*
 * Edits one TimeDurationPickerColumn in place: each call writes a single field of the column it
 * wraps and returns the builder. Min and Max are not compared with each other or with Step, so an
 * inverted or zero range is stored as given.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
	public class TimeDurationPickerColumnBuilder : IHideObjectMembers
	{
		private readonly TimeDurationPickerColumn container;

		public TimeDurationPickerColumnBuilder(TimeDurationPickerColumn settings)
		{
			container = settings;
		}

		public TimeDurationPickerColumnBuilder Format(string value)
		{
			container.Format = value;

			return this;
		}

		public TimeDurationPickerColumnBuilder Max(double value)
		{
			container.Max = value;

			return this;
		}

		public TimeDurationPickerColumnBuilder Min(double value)
		{
			container.Min = value;

			return this;
		}

		public TimeDurationPickerColumnBuilder Name(string value)
		{
			container.Name = value;

			return this;
		}

		public TimeDurationPickerColumnBuilder Step(double value)
		{
			container.Step = value;

			return this;
		}

		Type IHideObjectMembers.GetType()
		{
			return base.GetType();
		}
	}
}
