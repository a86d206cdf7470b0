namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// Base of custom commands: a named button that links to an action or URL, or runs a client
    /// handler.
    /// </summary>
    public abstract class GridCustomCommandBase : GridActionCommandBase
    {
        protected GridCustomCommandBase()
        {
            RouteValues = new RouteValueDictionary();
        }

        public string ActionName { get; set; }

        public string ControllerName { get; set; }

        public RouteValueDictionary RouteValues { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// The button's class: k-grid-NAME, so the client finds the command by its name.
        /// </summary>
        protected string CssClass()
        {
            return Name.HasValue() ? "k-grid-" + Name : string.Empty;
        }
    }
}
