/*
 * Converts ChartTrendline values into the camelCase names written to client chart options.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChartTrendlineExtensions
    {
        /// <summary>
        /// A listed member returns its camelCase name; for example, LinearTrendline gives
        /// "linearTrendline". An unlisted value, or null, falls through to the nullable's
        /// ToString().
        /// </summary>
        internal static string Serialize(this ChartTrendline? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ChartTrendline.LinearTrendline:
                        return "linearTrendline";
                    case ChartTrendline.ExponentialTrendline:
                        return "exponentialTrendline";
                    case ChartTrendline.LogarithmicTrendline:
                        return "logarithmicTrendline";
                    case ChartTrendline.PolynomialTrendline:
                        return "polynomialTrendline";
                    case ChartTrendline.PowerTrendline:
                        return "powerTrendline";
                    case ChartTrendline.MovingAverageTrendline:
                        return "movingAverageTrendline";
                }
            }

            return value.ToString();
        }

        /// <summary>
        /// Wraps the value as a nullable so it goes through the same switch; here HasValue is
        /// always true.
        /// </summary>
        internal static string Serialize(this ChartTrendline value)
        {
            return Serialize(value as ChartTrendline?);
        }
    }
}
