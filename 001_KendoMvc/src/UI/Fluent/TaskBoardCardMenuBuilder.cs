/*
 * Configures one TaskBoard card menu entry by writing each value straight onto the
 * TaskBoardCardMenu passed in. Each setter assigns one property and returns the same builder so
 * calls chain. TCard and TColumn are not used here except to type the nested icon-settings
 * builder.
 */
using System;
using System.Linq.Expressions;

using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class TaskBoardCardMenuBuilder<TCard, TColumn> : IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        private readonly TaskBoardCardMenu container;

        public TaskBoardCardMenuBuilder(TaskBoardCardMenu settings)
        {
            container = settings;
        }

        public TaskBoardCardMenuBuilder<TCard, TColumn> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public TaskBoardCardMenuBuilder<TCard, TColumn> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Sets only the plain icon name; IconSettings is left as it is.
        /// </summary>
        public TaskBoardCardMenuBuilder<TCard, TColumn> Icon(string icon)
        {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Allows strongly-typed configuration of the icon settings via an action.
        /// </summary>
        /// <param name="configurator">An action for configuring the icon settings.</param>
        public TaskBoardCardMenuBuilder<TCard, TColumn> Icon(Action<TaskBoardCardMenuIconSettingsBuilder<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardCardMenuIconSettingsBuilder<TCard, TColumn>(container.IconSettings));

            return this;
        }

        public TaskBoardCardMenuBuilder<TCard, TColumn> SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// Stores the command name as given; nothing here checks that a matching command exists.
        /// </summary>
        public TaskBoardCardMenuBuilder<TCard, TColumn> Command(string value)
        {
            container.Command = value;
            return this;
        }

        /// <summary>
        /// Stored as a raw string and not parsed or validated here.
        /// </summary>
        public TaskBoardCardMenuBuilder<TCard, TColumn> Options(string value)
        {
            container.Options = value;
            return this;
        }
    }
}
