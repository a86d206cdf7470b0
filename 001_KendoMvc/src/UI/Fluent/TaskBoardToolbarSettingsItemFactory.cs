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

    public class TaskBoardToolbarSettingsItemFactory<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly List<TaskBoardToolbarSettingsItem> container;

        public TaskBoardToolbarSettingsItemFactory(List<TaskBoardToolbarSettingsItem> container)
        {
            this.container = container;
        }

        public virtual TaskBoardToolbarSettingsItemBuilder<TCard, TColumn> Add()
        {
            var settings = new TaskBoardToolbarSettingsItem();
            container.Add(settings);
            return new TaskBoardToolbarSettingsItemBuilder<TCard, TColumn>(settings);
        }
    }
}
