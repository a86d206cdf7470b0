/*
 * Adds card menu entries to a list owned by the caller: Add creates a TaskBoardCardMenu, appends
 * it and returns a builder for it.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class TaskBoardCardMenuFactory<TCard, TColumn> : IHideObjectMembers
        where TCard : class
        where TColumn : class
    {
        private readonly List<TaskBoardCardMenu> container;

        public TaskBoardCardMenuFactory(List<TaskBoardCardMenu> container)
        {
            this.container = container;
        }

        public virtual TaskBoardCardMenuBuilder<TCard, TColumn> Add()
        {
            var item = new TaskBoardCardMenu();

            // Appended before the builder is returned, so the entry stays in the caller's list
            // even if no builder method is called.
            container.Add(item);

            return new TaskBoardCardMenuBuilder<TCard, TColumn>(item);
        }
    }
}
