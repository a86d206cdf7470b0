/*
 * Holds a request target as either a named route or a controller and action pair, along with route
 * values and a URL. The setters keep the route name and the controller/action pair from both being
 * set at once.
 */
using Microsoft.AspNetCore.Routing;

namespace Kendo.Mvc.UI
{
    public class RequestSettings : INavigatable
    {
        private string routeName;
        private string controllerName;
        private string actionName;

        public RequestSettings()
        {
            // Starts with an empty dictionary, so callers can add route values without first
            // checking for null.
            RouteValues = new RouteValueDictionary();
        }

        public string ActionName
        {
            get => actionName;
            set
            {
                actionName = value;
                // Choosing an action drops any route name, because the two ways of addressing
                // cannot coexist.
                routeName = null;
            }
        }

        public string ControllerName 
        {
            get => controllerName;
            set
            {
                controllerName = value;
                routeName = null;
            }
        }

        public RouteValueDictionary RouteValues { get; set; }

        public string RouteName
        {
            get => routeName;
            set
            {
                routeName = value;
                // Setting a route name clears both the controller and the action.
                controllerName = actionName = null;
            }
        }

        public string Url { get; set; }
    }
}
