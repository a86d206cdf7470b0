namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Routing;

    /// <summary>
    /// Sets one remote operation of a data source: its URL (given, or made from an action and
    /// controller), HTTP method and the client handler that adds data to the request.
    /// </summary>
    public class CrudOperationBuilder : IHideObjectMembers
    {
        protected readonly CrudOperation operation;
        protected readonly ViewContext viewContext;
        protected readonly IUrlGenerator urlGenerator;

        public CrudOperationBuilder(CrudOperation operation, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.operation = operation;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
        }

        public CrudOperationBuilder Action(string actionName, string controllerName, object routeValues)
        {
            operation.Url = urlGenerator.Generate(viewContext, actionName, controllerName, new RouteValueDictionary(routeValues));
            return this;
        }

        public CrudOperationBuilder Action(string actionName, string controllerName)
        {
            return Action(actionName, controllerName, null);
        }

        public CrudOperationBuilder Url(string url)
        {
            operation.Url = url;
            return this;
        }

        /// <summary>
        /// The name of a client function whose result is sent with the request.
        /// </summary>
        public CrudOperationBuilder Data(string handler)
        {
            operation.Data.HandlerName = handler;
            return this;
        }

        public CrudOperationBuilder Type(string method)
        {
            operation.Type = method;
            return this;
        }
    }
}
