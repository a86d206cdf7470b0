namespace Kendo.Mvc.UI
{
    internal static class BadgeFillExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this BadgeFill? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case BadgeFill.Solid: return "solid";
                    case BadgeFill.Outline: return "outline";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this BadgeFill value)
        {
            return Serialize((BadgeFill?)value);
        }
    }
}
