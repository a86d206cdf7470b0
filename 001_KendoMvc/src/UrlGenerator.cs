namespace Kendo.Mvc
{
    /// <summary>
    /// The <see cref="IUrlGenerator"/> registered by <see cref="KendoServices"/>.
    /// </summary>
    public class UrlGenerator : IUrlGenerator
    {
    }
}
