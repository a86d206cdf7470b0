namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies the selection settings of the ListView component.
    /// </summary>
    public class ListViewSelectionSettings
    {
        public ListViewSelectionSettings()
        {
            // Single is the default mode, so enabling selection without choosing a mode allows one
            // item at a time.
            Mode = ListViewSelectionMode.Single;
        }

        /// <summary>
        /// Indicates whether the selectable functionality should be enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Specifies how many items can be selected within the ListView.
        /// </summary>
        public ListViewSelectionMode Mode { get; set; }
    }
}
