/*
 * Converts a splitter orientation to lowercase text; null yields null and unmatched values fall
 * back to their enum name.
 */
namespace Kendo.Mvc.UI
{
	internal static class SplitterOrientationExtensions
	{
		 internal static string Serialize(this SplitterOrientation? value)
		{
			if (value.HasValue)
			{
				switch (value.Value)
				{
				case SplitterOrientation.Horizontal:
					return "horizontal";
				case SplitterOrientation.Vertical:
					return "vertical";
				}
			}
			return value?.ToString();
		}
	 
		internal static string Serialize(this SplitterOrientation value)
		{
			// The cast binds the call to the nullable overload instead of recursing here.
			return ((SplitterOrientation?)value).Serialize();
		}
	}
}
