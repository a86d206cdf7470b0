namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the offset of the dragged element including its own dimensions.
    /// </summary>
    public class SortableCursorOffset
    {
        /// <summary>
        /// Creates an instance of the <see cref="SortableCursorOffset"/> class.
        /// </summary>
        public SortableCursorOffset()
        {
            // int.MinValue marks the offset as not set, so a real offset of 0 can still be told
            // apart from an unset one.
            Top = int.MinValue;
            Left = int.MinValue;
        }

        /// <summary>
        /// Defines the top offset of the dragged element.
        /// </summary>
        public int Top { get; set; }

        /// <summary>
        /// Defines the left offset of the dragged element.
        /// </summary>
        public int Left { get; set; }
    }
}
