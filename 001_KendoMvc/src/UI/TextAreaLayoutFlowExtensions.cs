/*
 * Converts TextAreaLayoutFlow values to the lowercase strings used in client options; the
 * non-nullable overload wraps its value and delegates.
 */
namespace Kendo.Mvc.UI
{
    internal static class TextAreaLayoutFlowExtensions
    {
        internal static string Serialize(this TextAreaLayoutFlow? value)
        {
            if (value != null)
            {
                switch (value)
                {
                    case TextAreaLayoutFlow.Horizontal:
                        return "horizontal";
                    case TextAreaLayoutFlow.Vertical:
                        return "vertical";
                }
            }
            // Null returns null; any value outside the two cases falls back to the enum's
            // ToString.
            return value?.ToString();
        }
        internal static string Serialize(this TextAreaLayoutFlow value)
        {
            return Serialize(new TextAreaLayoutFlow?(value));
        }
    }
}
