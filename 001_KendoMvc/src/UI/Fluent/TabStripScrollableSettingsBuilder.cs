            /*
             * Fluent wrapper that writes scrolling options straight onto a
             * TabStripScrollableSettings instance passed in by the caller. No copy is made, so
             * every call changes the object the caller holds. Each method sets one property and
             * returns the same builder, so calls can be chained.
             */
            using System.Linq.Expressions;
            using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class TabStripScrollableSettingsBuilder : IHideObjectMembers
    {
        private readonly TabStripScrollableSettings settings;

        public TabStripScrollableSettingsBuilder(TabStripScrollableSettings settings)
        {
            this.settings = settings;
        }

        public virtual TabStripScrollableSettingsBuilder Enabled(bool value)
        {
            settings.Enabled = value;

            return this;
        }

        /// <summary>
        /// The pixel count is stored as given, with no range check, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        public virtual TabStripScrollableSettingsBuilder Distance(int pixels)
        {
            settings.Distance = pixels;

            return this;
        }

        public TabStripScrollableSettingsBuilder ScrollButtonsPosition(ScrollButtonsPositionType value)
        {
            settings.ScrollButtonsPosition = value;
            return this;
        }

        public TabStripScrollableSettingsBuilder ScrollButtons(ScrollButtonsType value)
        {
            settings.ScrollButtons = value;
            return this;
        }
    }
}
