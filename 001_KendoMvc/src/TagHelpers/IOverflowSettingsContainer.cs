namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A toolbar tag that takes the overflow settings of a nested &lt;overflow&gt; tag.
    /// </summary>
    public interface IOverflowSettingsContainer
    {
        ToolBarOverflowSettingsTagHelper Overflow { get; set; }
    }
}
