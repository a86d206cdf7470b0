// Stand-in for the SvgIcon class of the outside SVG icon package (namespace Telerik.SvgIcons):
// the members part 001 calls, and only the icons part 001's own code names, drawn here.
using System.Collections.Generic;

namespace Telerik.SvgIcons
{
    /// <summary>
    /// An SVG icon. The static properties are the known icons; the icon builder finds them by name.
    /// </summary>
    public class SvgIcon : ISvgIcon
    {
        private const string Box = "0 0 24 24";

        public string Name { get; set; }

        public string ViewBox { get; set; } = Box;

        public string Content { get; set; }

        public IDictionary<string, string> Variants { get; set; }

        private static SvgIcon Icon(string name, string content, string outline = null)
        {
            return new SvgIcon
            {
                Name = name,
                Content = content,
                Variants = outline == null ? null : new Dictionary<string, string> { { "outline", outline } }
            };
        }

        public static SvgIcon ArrowsSwap => Icon("arrows-swap", "<path d=\"M7 3 2 8h4v9h2V8h4zm10 18 5-5h-4V7h-2v9h-4z\" />");

        public static SvgIcon Cancel => Icon("cancel", "<path d=\"M12 2a10 10 0 1 0 0 20 10 10 0 0 0 0-20zm-6 10c0-1.3.4-2.5 1.1-3.5l8.4 8.4A6 6 0 0 1 6 12zm10.9 3.5L8.5 7.1A6 6 0 0 1 16.9 15.5z\" />");

        public static SvgIcon Columns => Icon("columns", "<path d=\"M3 3h5v18H3zm6.5 0h5v18h-5zM16 3h5v18h-5z\" />");

        public static SvgIcon Filter => Icon("filter", "<path d=\"M2 3h20l-8 9v8l-4 2V12z\" />");

        public static SvgIcon Group => Icon("group", "<path d=\"M3 4h12v4H3zm6 6h12v4H9zm0 6h12v4H9z\" />");

        public static SvgIcon Pencil => Icon("pencil", "<path d=\"M16 2l6 6L9 21H3v-6zM5 16v3h3z\" />");

        public static SvgIcon Plus => Icon("plus", "<path d=\"M11 3h2v8h8v2h-8v8h-2v-8H3v-2h8z\" />");

        public static SvgIcon Save => Icon("save", "<path d=\"M3 3h14l4 4v14H3zm4 2v5h9V5zm5 9a3 3 0 1 0 0 6 3 3 0 0 0 0-6z\" />");

        public static SvgIcon Search => Icon(
            "search",
            "<path d=\"M10 2a8 8 0 0 1 6.3 12.9l5.4 5.4-1.4 1.4-5.4-5.4A8 8 0 1 1 10 2z\" />",
            "<path d=\"M10 2a8 8 0 0 1 6.3 12.9l5.4 5.4-1.4 1.4-5.4-5.4A8 8 0 1 1 10 2zm0 2a6 6 0 1 0 0 12 6 6 0 0 0 0-12z\" />");

        public static SvgIcon SelectAll => Icon("select-all", "<path d=\"M3 3h18v18H3zm2 2v14h14V5zm2 6 1.5-1.5L11 12l4.5-4.5L17 9l-6 6z\" />");

        public static SvgIcon Sparkles => Icon("sparkles", "<path d=\"M9 2l2 6 6 2-6 2-2 6-2-6-6-2 6-2zm9 11 1 3 3 1-3 1-1 3-1-3-3-1 3-1z\" />");

        public static SvgIcon Trash => Icon("trash", "<path d=\"M9 2h6l1 2h5v2H3V4h5zM5 8h14l-1 14H6z\" />");
    }
}
