using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class GridPageableSettings : PageableSettings
    {
        public GridPageableSettings() : base()
        {
            AlwaysVisible = true;
            Position = PagerPosition.Bottom;
        }

        /// <summary>
        /// Gets or sets whether the pager will remain visible when there are no records.
        /// Default value is true.
        /// </summary>
        public bool AlwaysVisible
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the position of the pager in the grid.
        /// Default value is <see cref="Kendo.Mvc.UI.PagerPosition.Bottom"/>.
        /// </summary>
        public PagerPosition Position
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Base runs first, so the keys written below override any base key with the same name.
            base.Serialize(json);
            // Only false is written, since the constructor makes true the default.
            if (!AlwaysVisible)
            {
                json["alwaysVisible"] = AlwaysVisible;
            }

            // Bottom is the default and is left out.
            if (Position != PagerPosition.Bottom)
            {
                json["position"] = Position.Serialize();
            }
        }
    }
}
