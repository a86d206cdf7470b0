/*
 * Holds row-pinning options for a grid and turns them into a dictionary that maps client option
 * names to values. Serialize delegates to the overridable SerializeSettings, which adds a key only
 * for options that are set, so an untouched instance yields an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class GridPinnableSettings <T>
        where T : class
    {
        public Dictionary<string, object> Serialize() => SerializeSettings();


        public object[] Top
        {
            get;
            set;
        }

        public object[] Bottom
        {
            get;
            set;
        }

        public ClientHandlerDescriptor IsRowPinnable
        {
            get;
            set;
        }

        public GridPinRowLocation? PinRowLocation
        {
            get;
            set;
        }

        public bool? Enabled
        {
            get;
            set;
        }

        public Grid<T> Grid
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Null and empty arrays are both skipped, so a Top with two items adds "top" holding
            // that same array, while a Top with no items adds nothing.
            if (Top?.Any() == true)
            {
                settings["top"] = Top;
            }

            if (Bottom?.Any() == true)
            {
                settings["bottom"] = Bottom;
            }

            // A handler descriptor that exists but has no value is left out, just like a null one.
            if (IsRowPinnable?.HasValue() == true)
            {
                settings["isRowPinnable"] = IsRowPinnable;
            }

            if (PinRowLocation != null)
            {
                settings["pinRowLocation"] = PinRowLocation.Serialize();
            }

            return settings;
        }
    }
}
