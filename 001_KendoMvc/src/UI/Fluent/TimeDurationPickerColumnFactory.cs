/*
 * Adds duration columns to a list supplied by the caller. Each method creates one
 * TimeDurationPickerColumn, appends it and returns a builder on it for further settings. Days
 * through Milliseconds preset Name to a fixed unit string, while Custom leaves Name unset for the
 * caller to fill in.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
	public class TimeDurationPickerColumnFactory : IHideObjectMembers
	{
		private readonly List<TimeDurationPickerColumn> container;

		public TimeDurationPickerColumnFactory(List<TimeDurationPickerColumn> container)
		{
			this.container = container;
		}

		public virtual TimeDurationPickerColumnBuilder Custom()
		{
			var item = new TimeDurationPickerColumn();
			container.Add(item);
			return new TimeDurationPickerColumnBuilder(item);
		}

		public virtual TimeDurationPickerColumnBuilder Days()
		{
			// No duplicate check is made: calling Days twice appends two columns both named days,
			// and the returned builder's Name call can still overwrite the preset.
			var item = new TimeDurationPickerColumn { Name = "days" };
			container.Add(item);
			return new TimeDurationPickerColumnBuilder(item);
		}

		public virtual TimeDurationPickerColumnBuilder Hours()
		{
			var item = new TimeDurationPickerColumn { Name = "hours" };
			container.Add(item);
			return new TimeDurationPickerColumnBuilder(item);
		}

		public virtual TimeDurationPickerColumnBuilder Minutes()
		{
			var item = new TimeDurationPickerColumn { Name = "minutes" };
			container.Add(item);
			return new TimeDurationPickerColumnBuilder(item);
		}

		public virtual TimeDurationPickerColumnBuilder Seconds()
		{
			var item = new TimeDurationPickerColumn { Name = "seconds" };
			container.Add(item);
			return new TimeDurationPickerColumnBuilder(item);
		}

		public virtual TimeDurationPickerColumnBuilder Milliseconds()
		{
			var item = new TimeDurationPickerColumn { Name = "milliseconds" };
			container.Add(item);
			return new TimeDurationPickerColumnBuilder(item);
		}

		Type IHideObjectMembers.GetType()
		{
			return base.GetType();
		}
	}
}
