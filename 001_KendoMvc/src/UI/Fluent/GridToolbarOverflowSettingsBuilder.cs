/*
 * Fluent builder for toolbar overflow settings. Each method writes one value into the wrapped
 * settings object and returns the same builder. A repeated call overwrites the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class GridToolbarOverflowSettingsBuilder
    {
        public GridToolbarOverflowSettingsBuilder(GridToolbarOverflowSettings container)
        {
            Container = container;
        }

        protected GridToolbarOverflowSettings Container
        {
            get;
            private set;
        }

        public GridToolbarOverflowSettingsBuilder Mode(ToolBarOverflowMode value)
        {
            Container.Mode = value;

            return this;
        }

        public GridToolbarOverflowSettingsBuilder ScrollButtons(ScrollButtonsType value)
        {
            Container.ScrollButtons = value;

            return this;
        }

        public GridToolbarOverflowSettingsBuilder ScrollButtonsPosition(ScrollButtonsPositionType value)
        {
            Container.ScrollButtonsPosition = value;

            return this;
        }

        /// <summary>
        /// The distance is stored as given; nothing here checks its range or sign.
        /// </summary>
        public GridToolbarOverflowSettingsBuilder ScrollDistance(double value)
        {
            Container.ScrollDistance = value;

            return this;
        }
    }
}
