/*
 * Turns a slider orientation into lowercase text; the plain overload casts and reuses the nullable
 * one.
 */
namespace Kendo.Mvc.UI
{
	internal static class SliderOrientationExtensions
	{
		 internal static string Serialize(this SliderOrientation? value)
		{
			if (value.HasValue)
			{
				switch (value.Value)
				{
				case SliderOrientation.Horizontal:
					return "horizontal";
				case SliderOrientation.Vertical:
					return "vertical";
				}
			}
			// Null gives null; an unlisted value gives its enum name.
			return value?.ToString();
		}
	 
		internal static string Serialize(this SliderOrientation value)
		{
			return ((SliderOrientation?)value).Serialize();
		}
	}
}
