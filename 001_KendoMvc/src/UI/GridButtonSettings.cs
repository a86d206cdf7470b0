namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Options for customizing the appearance and behavior of Kendo UI buttons
    /// in the grid.
    /// Specifies parameters that control color and size of the buttons.
    /// </summary>
    public class GridButtonSettings
    {
        /// <summary>
        /// The theme color of the button.
        /// </summary>
        public string ThemeColor { get; set; }

        /// <summary>
        /// The button size. May be <c>ComponentSize.Small</c>, <c>ComponentSize.Medium</c> or <c>ComponentSize.Large</c>.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Specifies the button appearance. May be <c>FillMode.Flat</c>, <c>FillMode.Outline</c>, <c>FillMode.Solid</c>.
        /// </summary>
        public FillMode? FillMode { get; set; }

    }
}
