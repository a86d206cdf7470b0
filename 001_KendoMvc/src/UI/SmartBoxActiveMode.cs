namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines which mode of the smart box is active.
    /// </summary>
    public enum SmartBoxActiveMode
    {
        Search,
        SemanticSearch,
        AIAssistant
    }
}
