/*
 * Maps RenderingMode to the client's names "svg" and "canvas". The non-nullable overload casts and
 * delegates, so both overloads share one switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class RenderingModeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this RenderingMode? value)
        {
            switch (value)
            {
                case RenderingMode.Svg: return "svg";
                case RenderingMode.Canvas: return "canvas";
            }

            // An undefined value such as (RenderingMode)5 falls through and yields "5".
            return value?.ToString();
        }

        internal static string Serialize(this RenderingMode value)
        {
            return Serialize((RenderingMode?)value);
        }
    }
}
