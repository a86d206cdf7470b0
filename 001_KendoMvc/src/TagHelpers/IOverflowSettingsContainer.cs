namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A toolbar tag helper that a nested overflow settings tag hands itself to.
    /// </summary>
    public interface IOverflowSettingsContainer
    {
        ToolBarOverflowSettingsTagHelper Overflow { get; set; }
    }
}
