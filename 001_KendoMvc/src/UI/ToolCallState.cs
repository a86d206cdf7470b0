/*
 * Lists the ToolCall states and converts them to the camel-case names used in the options. The
 * nullable overload returns null for no value, and the non-nullable overload casts up and
 * delegates.
 */
namespace Kendo.Mvc.UI
{
    public enum ToolCallState
    {
        Active,
        Completed,
        AwaitingApproval,
        Error
    }

    internal static class ToolCallStateExtensions
    {
        internal static string Serialize(this ToolCallState? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case ToolCallState.Active: return "active";
                    case ToolCallState.Completed: return "completed";
                    case ToolCallState.AwaitingApproval: return "awaitingApproval";
                    case ToolCallState.Error: return "error";
                }
            }

            // Null gives null; an undefined numeric value such as (ToolCallState)9 falls through
            // and gives "9".
            return value?.ToString();
        }

        internal static string Serialize(this ToolCallState value)
        {
            return Serialize((ToolCallState?)value);
        }
    }
}
