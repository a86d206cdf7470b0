namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the InlineAIPromptOutput action type.
    /// </summary>
    public enum InlineAIPromptOutputActionType
    {
        /// <summary>
        /// The copy option.
        /// </summary>
        Copy,

        /// <summary>
        /// The retry option.
        /// </summary>
        Retry,

        /// <summary>
        /// The discard option.
        /// </summary>
        Discard
    }

    internal static class InlineAIPromptOutputActionTypeExtensions
    {
        /// <summary>
        /// Maps to the lowercase names the client expects. Any other value falls to ToString, so a
        /// cast value such as 5 becomes "5".
        /// </summary>
        internal static string Serialize(this InlineAIPromptOutputActionType? value)
        {
            switch (value)
            {
                case InlineAIPromptOutputActionType.Copy : return "copy";
                case InlineAIPromptOutputActionType.Retry : return "retry";
                case InlineAIPromptOutputActionType.Discard : return "discard";
                default: return value.ToString();
            }
        }

        /// <summary>
        /// Forwards through the nullable overload so that the mapping exists in one place.
        /// </summary>
        internal static string Serialize(this InlineAIPromptOutputActionType value)
        {
            return Serialize((InlineAIPromptOutputActionType?)value);
        }
    }
}
