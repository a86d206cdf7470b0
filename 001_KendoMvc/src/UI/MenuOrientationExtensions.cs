namespace Kendo.Mvc.UI
{
    internal static class MenuOrientationExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this MenuOrientation? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case MenuOrientation.Horizontal: return "horizontal";
                    case MenuOrientation.Vertical: return "vertical";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this MenuOrientation value)
        {
            return Serialize((MenuOrientation?)value);
        }
    }
}
