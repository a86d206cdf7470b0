namespace Kendo.Mvc.UI
{
    internal static class BreadcrumbItemTypeExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this BreadcrumbItemType? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case BreadcrumbItemType.Item: return "item";
                    case BreadcrumbItemType.RootItem: return "rootitem";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this BreadcrumbItemType value)
        {
            return Serialize((BreadcrumbItemType?)value);
        }
    }
}
