namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets the transport of a custom pivot data source: the read operation as remote settings or
    /// a client function, and the parameter map.
    /// </summary>
    public class PivotCustomDataSourceTransportBuilder : IHideObjectMembers
    {
        private readonly Transport transport;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator urlGenerator;

        public PivotCustomDataSourceTransportBuilder(Transport transport, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.transport = transport;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
        }

        public PivotCustomDataSourceTransportBuilder Read(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(transport.Read, viewContext, urlGenerator));
            return this;
        }

        /// <summary>
        /// The name of a client function that reads the data.
        /// </summary>
        public PivotCustomDataSourceTransportBuilder Read(string handler)
        {
            transport.FunctionRead = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public PivotCustomDataSourceTransportBuilder ParameterMap(string handler)
        {
            transport.ParameterMap = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }
    }
}
