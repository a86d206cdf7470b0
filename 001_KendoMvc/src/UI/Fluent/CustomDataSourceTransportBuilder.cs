/*
 * Configures the transport of a custom data source. Each remote operation (read, create, update,
 * destroy) is given its own CrudOperationBuilder, which shares this builder's ViewContext and URL
 * generator. Reading can instead be set as a client function, and the parameter map is named by a
 * client handler.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets the transport of a custom data source: each operation as remote settings or as a
    /// client function, and the parameter map.
    /// </summary>
    public class CustomDataSourceTransportBuilder : IHideObjectMembers
    {
        private readonly Transport transport;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator urlGenerator;

        public CustomDataSourceTransportBuilder(Transport transport, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.transport = transport;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
        }

        public CustomDataSourceTransportBuilder Read(Action<CrudOperationBuilder> configurator)
        {
            // The operation builder edits transport.Read in place; the operation object itself is
            // not replaced.
            configurator(new CrudOperationBuilder(transport.Read, viewContext, urlGenerator));
            return this;
        }

        /// <summary>
        /// The name of a client function that reads the data.
        /// </summary>
        public CustomDataSourceTransportBuilder Read(string handler)
        {
            // This writes FunctionRead, a different property from the one Read(Action) fills.
            // Calling both overloads leaves both set, since neither clears the other.
            transport.FunctionRead = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public CustomDataSourceTransportBuilder Create(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(transport.Create, viewContext, urlGenerator));
            return this;
        }

        public CustomDataSourceTransportBuilder Update(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(transport.Update, viewContext, urlGenerator));
            return this;
        }

        public CustomDataSourceTransportBuilder Destroy(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(transport.Destroy, viewContext, urlGenerator));
            return this;
        }

        public CustomDataSourceTransportBuilder ParameterMap(string handler)
        {
            // A new ClientHandlerDescriptor replaces any earlier one, so only the last
            // ParameterMap call counts.
            transport.ParameterMap = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }
    }
}
