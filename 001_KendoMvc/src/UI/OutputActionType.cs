/*
 * Lists the built-in AIPrompt output actions and maps each to the lowercase string the client
 * expects.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the built-in output actions of the AIPrompt.
    /// </summary>
    public enum OutputActionType
    {
        Copy,
        Retry,
        Rating
    }

    internal static class OutputActionTypeExtensions
    {
        /// <summary>
        /// Null returns null; each named value maps to its lowercase name, and any other number
        /// falls through to ToString, so (OutputActionType)7 gives "7".
        /// </summary>
        internal static string Serialize(this OutputActionType? value)
        {
            if (value != null)
            {
                switch (value.GetValueOrDefault())
                {
                    case OutputActionType.Copy:
                        return "copy";
                    case OutputActionType.Retry:
                        return "retry";
                    case OutputActionType.Rating:
                        return "rating";
                }
            }
            return value?.ToString();
        }

        /// <summary>
        /// Wrapping in a nullable lets both overloads share one mapping.
        /// </summary>
        internal static string Serialize(this OutputActionType value)
        {
            return new OutputActionType?(value).Serialize();
        }
    }
}
