namespace Kendo.Mvc
{
    /// <summary>
    /// Generates the URLs of the widgets' remote endpoints. The widgets and their builders receive
    /// it from WidgetFactory and hand it on.
    /// </summary>
    public interface IUrlGenerator
    {
    }
}
