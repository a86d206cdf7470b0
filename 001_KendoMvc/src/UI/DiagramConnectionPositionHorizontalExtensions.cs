/*
 * Maps the horizontal content positions to the names the client reads. The non-nullable overload
 * casts to the nullable one, so one switch holds the mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class DiagramConnectionPositionHorizontalExtensions
    {
        /// <summary>
        /// The name the client expects (camel case); null gives null.
        /// </summary>
        internal static string Serialize(this DiagramConnectionPositionHorizontal? value)
        {
            switch (value)
            {
                case DiagramConnectionPositionHorizontal.Left: return "left";
                case DiagramConnectionPositionHorizontal.Right: return "right";
            }

            // Null gives null here, and an undefined value gives its number as text.
            return value?.ToString();
        }

        internal static string Serialize(this DiagramConnectionPositionHorizontal value)
        {
            return Serialize((DiagramConnectionPositionHorizontal?)value);
        }
    }
}
