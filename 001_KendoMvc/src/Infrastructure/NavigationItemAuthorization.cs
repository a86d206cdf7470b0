namespace Kendo.Mvc.Infrastructure
{
    /// <summary>
    /// The <see cref="INavigationItemAuthorization"/> registered by KendoServices.
    /// </summary>
    public class NavigationItemAuthorization : INavigationItemAuthorization
    {
    }
}
