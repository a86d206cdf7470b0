namespace Kendo.Mvc.UI
{
    internal static class AppBarItemTypeExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this AppBarItemType? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case AppBarItemType.ContentItem: return "contentItem";
                    case AppBarItemType.Spacer: return "spacer";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this AppBarItemType value)
        {
            return Serialize((AppBarItemType?)value);
        }
    }
}
