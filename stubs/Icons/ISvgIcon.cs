// Stand-in for the ISvgIcon interface of the outside SVG icon package (namespace Telerik.SvgIcons)
// that part 001's icon builder reads: only the members it calls.
using System.Collections.Generic;

namespace Telerik.SvgIcons
{
    /// <summary>
    /// An SVG icon: its name, its view box and the SVG markup drawn inside it.
    /// </summary>
    public interface ISvgIcon
    {
        string Name { get; }

        string ViewBox { get; }

        string Content { get; }

        /// <summary>
        /// Other drawings of the icon keyed by variant ("solid", "outline", "duotone"); may be null.
        /// </summary>
        IDictionary<string, string> Variants { get; }
    }
}
