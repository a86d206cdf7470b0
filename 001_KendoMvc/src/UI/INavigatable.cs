namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings that name a server endpoint by route, by controller and action, or by URL.
    /// </summary>
    public interface INavigatable
    {
    }
}
