using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;
    using System.Web;
#if MVC5
    using System.Web.Mvc;
#else
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
#endif

    public class TaskBoardToolbarItemIconSettingsBuilder<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly TaskBoardToolbarItemIconSettings container;

        public TaskBoardToolbarItemIconSettingsBuilder(TaskBoardToolbarItemIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the name of the icon.
        /// </summary>
        public TaskBoardToolbarItemIconSettingsBuilder<TCard, TColumn> Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Specifies the variant of the icon.
        /// </summary>
        public TaskBoardToolbarItemIconSettingsBuilder<TCard, TColumn> Variant(string value)
        {
            container.Variant = value;
            return this;
        }
    }
}
