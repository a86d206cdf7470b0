namespace Kendo.Mvc.Infrastructure
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Decides which navigation items the current user may see. The navigation widgets
    /// (Menu, TabStrip, PanelBar, DropDownTree, ContextMenu) receive it from WidgetFactory.
    /// </summary>
    public interface INavigationItemAuthorization
    {
        /// <summary>
        /// Whether the user of the view's request may reach the controller action (the view's
        /// controller when none is named).
        /// </summary>
        bool IsAccessibleToUser(ViewContext viewContext, string actionName, string controllerName);
    }
}
