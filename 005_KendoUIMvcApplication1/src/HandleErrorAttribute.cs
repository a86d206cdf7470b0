using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace KendoUIMvcApplication1
{
    /// <summary>
    /// Global error filter: an unhandled exception of an action renders the shared "Error" view with status 500.
    /// </summary>
    public class HandleErrorAttribute : ExceptionFilterAttribute
    {
        public override void OnException(ExceptionContext context)
        {
            context.Result = new ViewResult { ViewName = "Error", StatusCode = 500 };
            context.ExceptionHandled = true;
        }
    }
}
