using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    using System;

    using Kendo.Mvc.Extensions;
#if MVC5
using System.Web;
using System.Web.Mvc;
#else
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
#endif

    public class TaskBoardToolbarBuilder<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly TaskBoardToolbar container;

        public TaskBoardToolbarBuilder(TaskBoardToolbar settings)
        {
            container = settings;
        }

        public TaskBoardToolbarBuilder<TCard, TColumn> Items(
            Action<TaskBoardToolbarItemFactory<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardToolbarItemFactory<TCard, TColumn>(container.Items));
            return this;
        }

        /// <summary>
        /// Specifies the settings of the overflow pop-up.
        /// </summary>
        public TaskBoardToolbarBuilder<TCard, TColumn> Overflow(
            Action<TaskBoardToolbarOverflowSettingsBuilder<TCard, TColumn>> configurator)
        {
            configurator(new TaskBoardToolbarOverflowSettingsBuilder<TCard, TColumn>(container.Overflow));
            return this;
        }
    }
}
