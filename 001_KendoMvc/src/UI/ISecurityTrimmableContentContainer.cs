namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// A component whose content comes from a controller action, which security trimming can hide
    /// when the user may not call it.
    /// </summary>
    public interface ISecurityTrimmableContentContainer : IContentContainer
    {
        string ContentActionName { get; set; }

        string ContentControllerName { get; set; }

        RouteValueDictionary ContentRouteValues { get; set; }
    }
}
