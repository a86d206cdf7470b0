namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A component whose content may be loaded from a URL on the client.
    /// </summary>
    public interface IAsyncContentContainer : IContentContainer
    {
        string ContentUrl { get; set; }
    }
}
