namespace Kendo.Mvc.UI
{
    internal static class ActionSheetItemGroupExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ActionSheetItemGroup? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ActionSheetItemGroup.Top: return "top";
                    case ActionSheetItemGroup.Bottom: return "bottom";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this ActionSheetItemGroup value)
        {
            return Serialize((ActionSheetItemGroup?)value);
        }
    }
}
