/*
 * Fluent builder for the settings shared by a task board's columns. Width and Template are plain
 * setters, while Buttons hands the caller a button factory built over the settings' Buttons. TCard
 * and TColumn appear only in the types of the returned builders.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the width, header template and header buttons of the task board's columns.
    /// </summary>
    public class TaskBoardColumnSettingsBuilder<TCard, TColumn> : IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        private readonly TaskBoardColumnSettings container;

        public TaskBoardColumnSettingsBuilder(TaskBoardColumnSettings settings)
        {
            container = settings;
        }

        public TaskBoardColumnSettingsBuilder<TCard, TColumn> Buttons(Action<TaskBoardColumnSettingsSettingsButtonFactory<TCard, TColumn>> configurator)
        {
            // The action runs at once on a new factory, and a null action throws
            // NullReferenceException.
            configurator(new TaskBoardColumnSettingsSettingsButtonFactory<TCard, TColumn>(container.Buttons));
            return this;
        }

        /// <summary>
        /// Width is stored as given, with no range check made here.
        /// </summary>
        public TaskBoardColumnSettingsBuilder<TCard, TColumn> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public TaskBoardColumnSettingsBuilder<TCard, TColumn> Template(string value)
        {
            container.Template = value;
            return this;
        }
    }
}
