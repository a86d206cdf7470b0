using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class GridScrollableSettings : JsonObject
    {
        public GridScrollableSettings()
        {
            Height = "200px";
            Virtual = new GridVirtualizationSettings();
        }

        /// <summary>
        /// Gets or sets whether the grid should be scrollable.
        /// Default value is <c>false</c>.
        /// </summary>
        public bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the height that the grid will scroll after.
        /// Default value is <c>200px</c>.
        /// </summary>
        public string Height
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the virtual scrolling settings.
        /// Default value is default <see cref="GridVirtualizationSettings"/>.
        /// </summary>
        public GridVirtualizationSettings Virtual
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the data should be brought in a single request.
        /// Default value is <c>false</c>.
        /// </summary>
        public bool Endless
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Virtual.Enabled takes precedence. Mode is written only when virtual is off and a
            // mode is set. Enabled and Virtual must not be null here.
            if (Virtual.Enabled)
            {
                json["virtual"] = Virtual.Enabled;
            }
            else if (Virtual.Mode.HasValue)
            {
                json["virtual"] = Virtual.Mode.Value.Serialize();
            }

            if (Endless)
            {
                json["endless"] = Endless;
            }

            // Height defaults to "200px", so it is always written unless set to null.
            if (Height != null)
            {
                json["height"] = Height;
            }
        }
    }
}
