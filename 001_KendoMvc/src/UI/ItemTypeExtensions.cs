/*
 * Turns ItemType values into the lowercase names the client options use.
 */
namespace Kendo.Mvc.UI
{
    internal static class ItemTypeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ItemType? value)
        {
            switch (value)
            {
                case ItemType.Button: return "button";
                case ItemType.Spacer: return "spacer";
            }

            // A value outside the two named cases falls back to its enum text, so (ItemType)5
            // gives "5"; null gives null.
            return value?.ToString();
        }

        internal static string Serialize(this ItemType value)
        {
            return Serialize((ItemType?)value);
        }
    }
}
