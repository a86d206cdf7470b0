namespace Kendo.Mvc.Infrastructure
{
    /// <summary>
    /// Decides which navigation items the current user may see. The navigation widgets
    /// (Menu, TabStrip, PanelBar, DropDownTree, ContextMenu) receive it from WidgetFactory.
    /// </summary>
    public interface INavigationItemAuthorization
    {
    }
}
