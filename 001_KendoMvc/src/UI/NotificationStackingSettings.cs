namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the NotificationStackingSettings option.
    /// </summary>
    public enum NotificationStackingSettings
    {
        /// <summary>
        /// Serialized as "default".
        /// </summary>
        Default,

        /// <summary>
        /// Serialized as "up".
        /// </summary>
        Up,

        /// <summary>
        /// Serialized as "down".
        /// </summary>
        Down,

        /// <summary>
        /// Serialized as "left".
        /// </summary>
        Left,

        /// <summary>
        /// Serialized as "right".
        /// </summary>
        Right
    }
}
