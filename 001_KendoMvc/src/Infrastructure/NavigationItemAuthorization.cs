/*
 * Decides whether a navigation link's target may be shown by finding its controller action and
 * checking that action's authorize attributes against the current user. The public method pulls
 * three services from the request and hands them to the static overload, which does the work. A
 * missing service, an unknown action or the lack of any authorize attribute all mean yes.
 */
namespace Kendo.Mvc.Infrastructure
{
    using System;
    using System.Linq;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc.Controllers;
    using Microsoft.AspNetCore.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// The <see cref="INavigationItemAuthorization"/> registered by KendoServices: an action is
    /// reachable unless its controller or method asks for authorization (and does not allow
    /// anonymous users) that the request's user does not pass.
    /// </summary>
    public class NavigationItemAuthorization : INavigationItemAuthorization
    {
        public bool IsAccessibleToUser(ViewContext viewContext, string actionName, string controllerName)
        {
            var services = viewContext.HttpContext.RequestServices;
            var actions = services?.GetService<IActionDescriptorCollectionProvider>();
            var policies = services?.GetService<IAuthorizationPolicyProvider>();
            var authorization = services?.GetService<IAuthorizationService>();

            return IsAccessibleToUser(viewContext, actionName, controllerName, actions, policies, authorization);
        }

        /// <summary>
        /// The same check with the services given, as the menu-item tag helper has them.
        /// </summary>
        internal static bool IsAccessibleToUser(ViewContext viewContext, string actionName, string controllerName, IActionDescriptorCollectionProvider actions, IAuthorizationPolicyProvider policies, IAuthorizationService authorization)
        {
            if (actions == null || policies == null || authorization == null)
            {
                return true;
            }

            // With no controller named, the route's controller is used: action "Index" in a view
            // served by Home checks Home/Index.
            controllerName = controllerName ?? viewContext.RouteData?.Values["controller"] as string;

            // Names match ignoring case, and only the first matching descriptor is checked, even
            // when several actions share the name.
            var action = actions.ActionDescriptors.Items.OfType<ControllerActionDescriptor>().FirstOrDefault(descriptor =>
                string.Equals(descriptor.ActionName, actionName, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(descriptor.ControllerName, controllerName, StringComparison.OrdinalIgnoreCase));
            if (action == null)
            {
                return true;
            }

            // Attributes of the controller class, inherited ones included, are pooled with the
            // method's, so an AllowAnonymous on either side makes the action reachable.
            var attributes = action.ControllerTypeInfo.GetCustomAttributes(true).Concat(action.MethodInfo.GetCustomAttributes(true)).ToList();
            var authorizeData = attributes.OfType<IAuthorizeData>().ToList();
            if (!authorizeData.Any() || attributes.OfType<IAllowAnonymous>().Any())
            {
                return true;
            }

            // The authorize attributes are combined into one policy; the code blocks on the result
            // because this method returns a plain bool.
            var policy = AuthorizationPolicy.CombineAsync(policies, authorizeData).GetAwaiter().GetResult();

            return authorization.AuthorizeAsync(viewContext.HttpContext.User, policy).GetAwaiter().GetResult().Succeeded;
        }
    }
}
