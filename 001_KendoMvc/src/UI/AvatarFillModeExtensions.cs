namespace Kendo.Mvc.UI
{
    internal static class AvatarFillModeExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this AvatarFillMode? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case AvatarFillMode.Solid: return "solid";
                    case AvatarFillMode.Outline: return "outline";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this AvatarFillMode value)
        {
            return Serialize((AvatarFillMode?)value);
        }
    }
}
