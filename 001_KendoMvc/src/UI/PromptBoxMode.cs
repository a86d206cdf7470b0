namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the line modes of the PromptBox input.
    /// </summary>
    public enum PromptBoxMode
    {
        Single,
        Multi,
        Auto
    }
}
