/*
 * Fluent builder that sets how a task board toolbar handles overflow: the mode, the scroll
 * buttons, their position and the scroll distance. Each setter writes one property of the wrapped
 * settings and returns the same builder. TCard and TColumn are carried only through the return
 * type.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the overflow options of a task board's toolbar.
    /// </summary>
    public class TaskBoardToolbarOverflowSettingsBuilder<TCard, TColumn> : IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        private readonly TaskBoardToolbarOverflowSettings container;

        public TaskBoardToolbarOverflowSettingsBuilder(TaskBoardToolbarOverflowSettings settings)
        {
            container = settings;
        }

        public TaskBoardToolbarOverflowSettingsBuilder<TCard, TColumn> Mode(ToolBarOverflowMode value)
        {
            container.Mode = value;
            return this;
        }

        public TaskBoardToolbarOverflowSettingsBuilder<TCard, TColumn> ScrollButtons(ScrollButtonsType value)
        {
            container.ScrollButtons = value;
            return this;
        }

        public TaskBoardToolbarOverflowSettingsBuilder<TCard, TColumn> ScrollButtonsPosition(ScrollButtonsPositionType value)
        {
            container.ScrollButtonsPosition = value;
            return this;
        }

        /// <summary>
        /// The distance is stored as given, and zero or negative values are not rejected here.
        /// </summary>
        public TaskBoardToolbarOverflowSettingsBuilder<TCard, TColumn> ScrollDistance(double value)
        {
            container.ScrollDistance = value;
            return this;
        }
    }
}
