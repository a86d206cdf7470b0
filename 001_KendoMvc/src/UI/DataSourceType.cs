namespace Kendo.Mvc.UI
{
    /// <summary>
    /// How a data source reaches its data: Ajax requests in the request format of
    /// <see cref="DataSourceRequest"/>, data rendered by the server, or a custom client type.
    /// </summary>
    public enum DataSourceType
    {
        Ajax,
        Server,
        Custom,
    }
}
