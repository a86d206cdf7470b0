namespace Kendo.Mvc.UI
{
    internal static class MenuDirectionExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this MenuDirection? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case MenuDirection.Top: return "top";
                    case MenuDirection.Bottom: return "bottom";
                    case MenuDirection.Left: return "left";
                    case MenuDirection.Right: return "right";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this MenuDirection value)
        {
            return Serialize((MenuDirection?)value);
        }
    }
}
