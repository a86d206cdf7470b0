namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the possible values of the <code>tabAlign</code> setting.
    /// </summary>
    public enum TabStripTabAlignment
    {
        /// <summary>
        /// The tabs are aligned at the "start" edge of the TabStrip.
        /// </summary>
        Start,
        /// <summary>
        /// The tabs are aligned at the "end" edge of the TabStrip.
        /// </summary>
        End,
        /// <summary>
        /// The tabs are centered in the TabStrip.
        /// </summary>
        Center,
        /// <summary>
        /// The tabs are pushing themselves to fill the available width in the TabStrip.
        /// </summary>
        Stretched,
        /// <summary>
        /// The tabs have the same width in the TabStrip.
        /// </summary>
        Justify
    }

    internal static class TabStripTabAlignmentExtensions
    {
        /// <summary>
        /// Maps each alignment to its lowercase client name, e.g. Stretched gives "stretched". Null
        /// and undefined enum values fall through to ToString(), so a cast value such as 7 gives
        /// "7".
        /// </summary>
        internal static string Serialize(this TabStripTabAlignment? value) {
            if (value is  {} v) {
                switch (v) {
                    case TabStripTabAlignment.Start:
                        return "start";
                    case TabStripTabAlignment.End:
                        return "end";
                    case TabStripTabAlignment.Center:
                        return "center";
                    case TabStripTabAlignment.Stretched:
                        return "stretched";
                    case TabStripTabAlignment.Justify:
                        return "justify";
                }
            }

            return value.ToString();
        }
        /// <summary>
        /// Widens to the nullable overload so both forms share one mapping.
        /// </summary>
        internal static string Serialize(this TabStripTabAlignment value) => Serialize((TabStripTabAlignment?) value);
    }
}
