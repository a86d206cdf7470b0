namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents a command of the AI command menu (the InlineAIPrompt's commands).
    /// </summary>
    public class EditorAICommandSettings
    {
        public EditorAICommandSettings()
        {
        }

        public Dictionary<string, object> Serialize()
        {
            return new Dictionary<string, object>();
        }
    }
}
