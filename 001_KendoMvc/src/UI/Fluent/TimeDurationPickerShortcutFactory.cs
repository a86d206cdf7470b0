/*
 * Adds shortcuts to a list passed in by the caller. Each Add call creates an empty
 * TimeDurationPickerShortcut, appends it and returns a builder for it, so the list grows in call
 * order.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
	public class TimeDurationPickerShortcutFactory : IHideObjectMembers
	{
		private readonly List<TimeDurationPickerShortcut> container;

		public TimeDurationPickerShortcutFactory(List<TimeDurationPickerShortcut> container)
		{
			this.container = container;
		}

		public virtual TimeDurationPickerShortcutBuilder Add()
		{
			var item = new TimeDurationPickerShortcut();
			container.Add(item);
			return new TimeDurationPickerShortcutBuilder(item);
		}

		Type IHideObjectMembers.GetType()
		{
			return base.GetType();
		}
	}
}
