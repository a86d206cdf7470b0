namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the integration mode options.
    /// </summary>
    public enum IntegrationMode
    {
        WebSpeech,
        None,
        Web,
        Script
    }
}
