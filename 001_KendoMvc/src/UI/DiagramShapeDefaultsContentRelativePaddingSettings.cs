/*
 * Holds the relative padding of a default shape's content, top, right, bottom and left, and turns
 * it into a dictionary with a key only for each side that has a value.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The options DiagramShapeDefaultsContentRelativePaddingSettingsBuilder sets; only what is set is written.
    /// </summary>
    public class DiagramShapeDefaultsContentRelativePaddingSettings<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public double? Top { get; set; }

        public double? Right { get; set; }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Each side is checked on its own, so with Right = 2 and Bottom = 3 set the result
            // holds just right and bottom, and an unset object returns an empty dictionary, which
            // the content settings then leave out.
            if (Top.HasValue)
            {
                settings["top"] = Top;
            }
            if (Right.HasValue)
            {
                settings["right"] = Right;
            }
            if (Bottom.HasValue)
            {
                settings["bottom"] = Bottom;
            }
            if (Left.HasValue)
            {
                settings["left"] = Left;
            }

            return settings;
        }
    }
}
