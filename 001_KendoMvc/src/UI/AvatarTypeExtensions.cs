namespace Kendo.Mvc.UI
{
    internal static class AvatarTypeExtensions
    {
        /// <summary>
        /// Maps each value to the name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this AvatarType? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case AvatarType.Image: return "image";
                    case AvatarType.Text: return "text";
                    case AvatarType.Icon: return "icon";
                }
            }

            return value?.ToString();
        }

        internal static string Serialize(this AvatarType value)
        {
            return Serialize((AvatarType?)value);
        }
    }
}
