namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Maps stacking values to the lowercase names the client widget expects.
    /// </summary>
    internal static class NotificationStackingSettingsExtensions
    {
        /// <summary>
        /// Serializes the current nullable instance including all members.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents the current instance.</returns>
        internal static string Serialize(this NotificationStackingSettings? value)
        {
            if (value != null)
            {
                switch (value.Value)
                {
                    case NotificationStackingSettings.Default: return "default";
                    case NotificationStackingSettings.Up: return "up";
                    case NotificationStackingSettings.Down: return "down";
                    case NotificationStackingSettings.Left: return "left";
                    case NotificationStackingSettings.Right: return "right";
                }
            }

            // Reached for null, which gives null, and for a value outside the named cases. For
            // example, an undefined (NotificationStackingSettings)9 becomes the text "9" through
            // Enum.ToString.
            return value?.ToString();
        }

        /// <summary>
        /// Serializes the current instance including all members.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents the current instance.</returns>
        internal static string Serialize(this NotificationStackingSettings value)
        {
            return Serialize((NotificationStackingSettings?)value);
        }
    }
}
