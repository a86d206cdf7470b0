/*
 * Turns CalendarView values into lowercase client names; the non-nullable overload casts and
 * reuses the nullable one.
 */
namespace Kendo.Mvc.UI;

internal static class CalendarViewExtensions
{
	internal static string Serialize(this CalendarView? value)
	{
		if (value.HasValue)
		{
			switch (value.GetValueOrDefault())
			{
				case CalendarView.Month:
					return "month";
				case CalendarView.Year:
					return "year";
				case CalendarView.Decade:
					return "decade";
				case CalendarView.Century:
					return "century";
			}
		}

		// Null yields null; other values fall back to ToString.
		return value?.ToString() ?? null;
	}

	internal static string Serialize(this CalendarView value)
	{
		return Serialize((CalendarView?)value);
	}
}
