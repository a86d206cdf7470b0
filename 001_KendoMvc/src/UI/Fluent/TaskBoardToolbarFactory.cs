using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;
#if MVC5
using System.Web;
using System.Web.Mvc;
#else
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
#endif

    public class TaskBoardToolbarFactory<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly List<TaskBoardToolbar> container;

        public TaskBoardToolbarFactory(List<TaskBoardToolbar> container)
        {
            this.container = container;
        }

        public virtual TaskBoardToolbarBuilder<TCard, TColumn> Add()
        {
            var settings = new TaskBoardToolbar();
            container.Add(settings);
            return new TaskBoardToolbarBuilder<TCard, TColumn>(settings);
        }
    }
}
