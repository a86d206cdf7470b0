/*
 * Sets the toolbar overflow options of a tree list: the mode, the scroll buttons, their position
 * and the scroll distance. Each method assigns one value unchecked onto the settings object passed
 * to the constructor and returns the same builder for chaining. A repeated call overwrites the
 * earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.UI;

    public class TreeListToolbarOverflowSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly TreeListToolbarOverflowSettings<T> container;

        public TreeListToolbarOverflowSettingsBuilder(TreeListToolbarOverflowSettings<T> settings)
        {
            container = settings;
        }

        public TreeListToolbarOverflowSettingsBuilder<T> Mode(ToolBarOverflowMode value)
        {
            container.Mode = value;

            return this;
        }

        public TreeListToolbarOverflowSettingsBuilder<T> ScrollButtons(ScrollButtonsType value)
        {
            container.ScrollButtons = value;

            return this;
        }

        public TreeListToolbarOverflowSettingsBuilder<T> ScrollButtonsPosition(ScrollButtonsPositionType value)
        {
            container.ScrollButtonsPosition = value;

            return this;
        }

        public TreeListToolbarOverflowSettingsBuilder<T> ScrollDistance(double value)
        {
            container.ScrollDistance = value;

            return this;
        }
    }
}
