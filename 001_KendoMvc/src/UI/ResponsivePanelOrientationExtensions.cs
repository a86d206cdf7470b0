/*
 * Converts ResponsivePanelOrientation values, nullable or not, into the lowercase strings used in
 * serialized settings; the non-nullable overload reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class ResponsivePanelOrientationExtensions
    {
        internal static string Serialize(this ResponsivePanelOrientation? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                case ResponsivePanelOrientation.Left: return "left";
                case ResponsivePanelOrientation.Right: return "right";
                case ResponsivePanelOrientation.Top: return "top";
                }
            }

        	// Null gives null, and any value not matched above falls back to its ToString text.
        	return value?.ToString();
		}

        internal static string Serialize(this ResponsivePanelOrientation value)
        {
        	return ((ResponsivePanelOrientation?) value).Serialize();
		}
    }
}
