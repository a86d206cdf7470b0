/*
 * Configures the read operation of a flat-data pivot source. Both Read overloads work on the
 * transport's Read settings through a CrudOperationBuilder built with the view context and URL
 * generator stored here.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets the read operation of a pivot data source that reads flat data through Ajax.
    /// </summary>
    public class PivotAjaxDataSourceTransportBuilder : IHideObjectMembers
    {
        private readonly Transport transport;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator urlGenerator;

        public PivotAjaxDataSourceTransportBuilder(Transport transport, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.transport = transport;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
        }

        public PivotAjaxDataSourceTransportBuilder Read(Action<CrudOperationBuilder> configurator)
        {
            configurator(new CrudOperationBuilder(transport.Read, viewContext, urlGenerator));
            return this;
        }

        public PivotAjaxDataSourceTransportBuilder Read(string actionName, string controllerName)
        {
            // Shorthand for calling Read with a callback that calls Action(actionName,
            // controllerName) on the same Read settings.
            return Read(read => read.Action(actionName, controllerName));
        }
    }
}
