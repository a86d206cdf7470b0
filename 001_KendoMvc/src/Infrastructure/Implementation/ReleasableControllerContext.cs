/*
 * A controller context that keeps its controller and the factory that built it, so the controller
 * can later be handed back through ControllerContextCache.
 */
namespace Kendo.Mvc.Infrastructure.Implementation
{
    using System.Web.Mvc;
    using System.Web.Routing;

    internal class ReleasableControllerContext : ControllerContext, IReleasableControllerContext
    {
        private readonly IControllerFactory controllerFactory;
        private IController controller;

        public ReleasableControllerContext(RequestContext requestContext, ControllerBase controller, IControllerFactory controllerFactory)
            : base(requestContext, controller)
        {
            this.controller = controller;
            this.controllerFactory = controllerFactory;
        }

        public void ReleaseController()
        {
            // Clearing the field before releasing makes repeat calls do nothing, so the controller
            // is released at most once.
            var controllerValue = controller;
            controller = null;

            if (controllerValue != null)
            {
                ControllerContextCache.ReleaseController(controllerFactory, controllerValue);
            }
        }
    }
}
