/*
 * Serializes a pyramid label alignment to a lowercase string; the nullable overload holds the
 * mapping and the non-nullable overload casts its value into it.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartPyramidLabelsAlignExtensions
    {
        internal static string Serialize(this ChartPyramidLabelsAlign? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChartPyramidLabelsAlign.Center:
                        return "center";
                    case ChartPyramidLabelsAlign.Right:
                        return "right";
                    case ChartPyramidLabelsAlign.Left:
                        return "left";
                }
            }

            // Each matched case returns early, so Right gives "right"; null or a value without a
            // case returns the nullable's ToString instead.
            return value.ToString();
        }

        internal static string Serialize(this ChartPyramidLabelsAlign value)
        {
            return Serialize((ChartPyramidLabelsAlign?)value);
        }
    }
}
