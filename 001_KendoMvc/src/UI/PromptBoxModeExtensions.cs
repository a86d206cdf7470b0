/*
 * Maps PromptBoxMode values to the lowercase strings written into the client options; the
 * non-nullable overload wraps its value and reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using Kendo.Mvc.UI;

    internal static class PromptBoxModeExtensions
    {
        internal static string Serialize(this PromptBoxMode? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case PromptBoxMode.Single: return "single";
                    case PromptBoxMode.Multi: return "multi";
                    case PromptBoxMode.Auto: return "auto";
                }
            }

            // Null, or a member outside the three cases, falls through to ToString.
            return value.ToString();
        }

        internal static string Serialize(this PromptBoxMode value)
        {
            return (value as PromptBoxMode?).Serialize();
        }
    }
}
