using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the page margins when exporting the TreeList to PDF.
    /// </summary>
    public class TreeListPdfMarginSettings<T>
    {
        /// <summary>
        /// Returns only the margins that were set, so a fresh object gives an empty dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the bottom margin of every TreeList page.
        /// </summary>
        public double? Bottom { get; set; }

        /// <summary>
        /// Gets or sets the left margin of every TreeList page.
        /// </summary>
        public double? Left { get; set; }

        /// <summary>
        /// Gets or sets the right margin of every TreeList page.
        /// </summary>
        public double? Right { get; set; }

        /// <summary>
        /// Gets or sets the top margin of every TreeList page.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Gets or sets the IdPrefix allowing the user to provide alternative prefix for tr#xxx template rows
        /// </summary>
        public string IdPrefix { get; set; } = "#";

        protected Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // An unset margin leaves its key out rather than writing null, while 0 still counts as
            // set and is written. For example, Top = 10 alone gives { "top": 10 }.
            if (Bottom.HasValue)
            {
                settings["bottom"] = Bottom;
            }

            if (Left.HasValue)
            {
                settings["left"] = Left;
            }

            if (Right.HasValue)
            {
                settings["right"] = Right;
            }

            if (Top.HasValue)
            {
                settings["top"] = Top;
            }

            return settings;
        }
    }
}
