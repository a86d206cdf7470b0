namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies the scrollable settings of the ListView component.
    /// </summary>
    public class ListViewScrollableSettings
    {
        /// <summary>
        /// Indicates whether the scrollable functionality should be enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// The scrollable mode.
        /// </summary>
        public ListViewScrollableMode? Mode { get; set; }
    }
}
