namespace Kendo.Mvc.UI
{
    internal static class BadgeSizeExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this BadgeSize? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case BadgeSize.Small: return "small";
                    case BadgeSize.Medium: return "medium";
                    case BadgeSize.Large: return "large";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this BadgeSize value)
        {
            return Serialize((BadgeSize?)value);
        }
    }
}
