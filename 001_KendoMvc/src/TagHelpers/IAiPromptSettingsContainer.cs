namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;

    /// <summary>
    /// A settings tag that holds the options of a nested AI prompt; the &lt;ai-assistant&gt; tag hands
    /// its options to it.
    /// </summary>
    public interface IAiPromptSettingsContainer
    {
        Dictionary<string, object> AIPromptSettings { get; set; }
    }
}
