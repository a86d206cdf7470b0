/*
 * Turns a CommandType, plain or nullable, into the camel-case string sent in the client settings.
 * The plain overload casts to nullable and calls the nullable one, so both overloads share one
 * mapping table.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// CommandType extension helper methods.
    /// </summary>
    internal static class CommandTypeExtensions
    {
        internal static string Serialize(this CommandType? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case CommandType.Button:
                        return "button";
                    case CommandType.SplitButton:
                        return "splitButton";
                    case CommandType.DropDownButton:
                        return "dropDownButton";
                    case CommandType.ButtonGroup:
                        return "buttonGroup";
                    case CommandType.Separator:
                        return "separator";
                    case CommandType.Spacer:
                        return "spacer";
                    default:
                        // A value not listed above, such as a number cast to the enum, falls back
                        // to ToString and becomes its enum name or digits.
                        return value.ToString();
                }
            }                

            // With no value the result is null, not an empty string.
            return null;
        }

        internal static string Serialize(this CommandType value)
        {
            return Serialize((CommandType?)value);
        }
    }
}
