using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;
#if MVC5
using System.Web;
using System.Web.Mvc;
#else
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
#endif

    public class TaskBoardPreviewPaneButtonIconSettingsBuilder<TCard, TColumn>
        : IHideObjectMembers
            where TCard : class
            where TColumn : class
    {
        private readonly TaskBoardPreviewPaneButtonIconSettings container;

        public TaskBoardPreviewPaneButtonIconSettingsBuilder(TaskBoardPreviewPaneButtonIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the name of the icon.
        /// </summary>
        public TaskBoardPreviewPaneButtonIconSettingsBuilder<TCard, TColumn> Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Specifies the icon variant.
        /// </summary>
        public TaskBoardPreviewPaneButtonIconSettingsBuilder<TCard, TColumn> Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
