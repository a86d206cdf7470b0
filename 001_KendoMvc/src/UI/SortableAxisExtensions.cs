/*
 * Maps a sortable axis to the string written out for it, sharing one switch between both
 * overloads.
 */
namespace Kendo.Mvc.UI
{
	internal static class SortableAxisExtensions
	{
		 internal static string Serialize(this SortableAxis? value)
		{
			if (value.HasValue)
			{
				switch (value.Value)
				{
				case SortableAxis.X:
					return "x";
				case SortableAxis.Y:
					return "y";
				case SortableAxis.None:
					// None becomes the text "0", not a name.
					return "0";
				}
			}
			return value?.ToString();
		}
	 
		internal static string Serialize(this SortableAxis value)
		{
			return ((SortableAxis?)value).Serialize();
		}
	}
}
