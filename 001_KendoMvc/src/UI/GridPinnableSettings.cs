using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the pinnable settings of the Kendo Grid.
    /// </summary>
	public class GridPinnableSettings
	{
		/// <summary>
		/// Gets or sets the top pinned row of the Grid.
		/// </summary>
		public object[] Top { get; set; }

		/// <summary>
		/// Gets or sets the bottom pinned row of the Grid.
		/// </summary>
		public object[] Bottom { get; set; }

		/// <summary>
		/// Gets or sets the isRowPinnable method. Determines if the row can be unpinned.
		/// </summary>
		public ClientHandlerDescriptor IsRowPinnable { get; set; }

		/// <summary>
		/// Gets or sets the location of the pinned row. 
		/// </summary>
		public GridPinRowLocation? PinRowLocation { get; set; }

        /// <summary>
        /// Enables the pinning capability of the Grid.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Enabled is never written here; only the row arrays, the handler and the location are. An
        /// empty Top or Bottom array is still sent, unlike a null one.
        /// </summary>
        public Dictionary<string, object> Serialize()
		{
			var settings = new Dictionary<string, object>();

            if (Top != null)
            {
                settings["top"] = Top;
            }

            if (Bottom != null)
            {
                settings["bottom"] = Bottom;
            }

            // IsRowPinnable has no default instance, so the null-conditional guards an unset
            // handler.
            if (IsRowPinnable?.HasValue() == true)
            {
                settings["isRowPinnable"] = IsRowPinnable;
            }

			if (PinRowLocation.HasValue)
			{
				settings["pinRowLocation"] = PinRowLocation.Serialize();
			}

			return settings;
		}
	}
}
