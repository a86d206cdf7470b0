/*
 * Turns chart enum values into the lower camelCase strings that go into settings dictionaries.
 * Each static class covers one enum with two Serialize overloads. The nullable overload does the
 * mapping, and the plain overload casts its argument to nullable and forwards to it. A null input
 * yields null, each listed member yields a fixed string, and any value not listed in a switch
 * falls back to the text its ToString gives. A new member added to one of these enums needs its
 * own case here to get a camelCase string.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    internal static class ChartSeriesAggregateExtensions
    {
        /// <summary>
        /// For example, ChartSeriesAggregate.SumOrNull passes the HasValue check and returns
        /// "sumOrNull", while a null argument skips the switch and returns null.
        /// </summary>
        internal static string Serialize(this ChartSeriesAggregate? value)
        {
            if (value.HasValue)
            {
                // GetValueOrDefault unwraps the underlying enum so the cases can match plain
                // members; it is reached only after HasValue is true, so the default it could
                // supply is never used here.
                switch (value.GetValueOrDefault())
                {
                    case ChartSeriesAggregate.Avg: return "avg";
                    case ChartSeriesAggregate.Count: return "count";
                    case ChartSeriesAggregate.First: return "first";
                    case ChartSeriesAggregate.Max: return "max";
                    case ChartSeriesAggregate.Min: return "min";
                    case ChartSeriesAggregate.Sum: return "sum";
                    case ChartSeriesAggregate.SumOrNull: return "sumOrNull";
                    // A value with no case still serializes, but as its ToString text rather than
                    // a camelCase name, so the output can differ in casing from the mapped
                    // members.
                    default: return value.ToString();
                }
            }

            // Null here stands for a setting that was not given, as opposed to any of the string
            // values above.
            return null;
        }

        internal static string Serialize(this ChartSeriesAggregate value)
        {
            // The explicit cast to the nullable type is what selects the nullable overload.
            // Calling Serialize(value) without it would bind back to this same method and recurse
            // without end. Because the wrapped value always has a value, this overload never takes
            // the null path.
            return ChartSeriesAggregateExtensions.Serialize((ChartSeriesAggregate?)value);
        }
    }

    internal static class ChartSeriesGradientExtensions
    {
        internal static string Serialize(this ChartSeriesGradient? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChartSeriesGradient.Glass: return "glass";
                    // None maps to the string "none", which is distinct from the null returned
                    // when the nullable argument itself is empty.
                    case ChartSeriesGradient.None: return "none";
                    case ChartSeriesGradient.RoundedBevel: return "roundedBevel";
                    case ChartSeriesGradient.SharpBevel: return "sharpBevel";
                    default: return value.ToString();
                }
            }

            return null;
        }

        internal static string Serialize(this ChartSeriesGradient value)
        {
            return ChartSeriesGradientExtensions.Serialize((ChartSeriesGradient?)value);
        }
    }

    internal static class ChartSeriesLabelsAlignExtensions
    {
        internal static string Serialize(this ChartSeriesLabelsAlign? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChartSeriesLabelsAlign.Center: return "center";
                    case ChartSeriesLabelsAlign.Circle: return "circle";
                    case ChartSeriesLabelsAlign.Column: return "column";
                    case ChartSeriesLabelsAlign.Left: return "left";
                    case ChartSeriesLabelsAlign.Right: return "right";
                    default: return value.ToString();
                }
            }

            return null;
        }

        internal static string Serialize(this ChartSeriesLabelsAlign value)
        {
            return ChartSeriesLabelsAlignExtensions.Serialize((ChartSeriesLabelsAlign?)value);
        }
    }

    /// <summary>
    /// Produces the same three strings as ChartSeriesStyleExtensions further down; the order of
    /// cases in a switch does not change which string a member maps to.
    /// </summary>
    internal static class ChartSeriesLineStyleExtensions
    {
        internal static string Serialize(this ChartSeriesLineStyle? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChartSeriesLineStyle.Normal: return "normal";
                    case ChartSeriesLineStyle.Step: return "step";
                    case ChartSeriesLineStyle.Smooth: return "smooth";
                    default: return value.ToString();
                }
            }

            return null;
        }

        internal static string Serialize(this ChartSeriesLineStyle value)
        {
            return ChartSeriesLineStyleExtensions.Serialize((ChartSeriesLineStyle?)value);
        }
    }

    internal static class ChartSeriesMissingValuesExtensions
    {
        internal static string Serialize(this ChartSeriesMissingValues? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    // Each missing-value mode maps one to one to its lower-case name, with no
                    // member sharing a string with another.
                    case ChartSeriesMissingValues.Gap: return "gap";
                    case ChartSeriesMissingValues.Interpolate: return "interpolate";
                    case ChartSeriesMissingValues.Zero: return "zero";
                    default: return value.ToString();
                }
            }

            return null;
        }

        internal static string Serialize(this ChartSeriesMissingValues value)
        {
            return ChartSeriesMissingValuesExtensions.Serialize((ChartSeriesMissingValues?)value);
        }
    }

    internal static class ChartSeriesStyleExtensions
    {
        internal static string Serialize(this ChartSeriesStyle? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChartSeriesStyle.Normal: return "normal";
                    case ChartSeriesStyle.Smooth: return "smooth";
                    case ChartSeriesStyle.Step: return "step";
                    default: return value.ToString();
                }
            }

            return null;
        }

        internal static string Serialize(this ChartSeriesStyle value)
        {
            return ChartSeriesStyleExtensions.Serialize((ChartSeriesStyle?)value);
        }
    }

    internal static class ChartTextAlignmentExtensions
    {
        internal static string Serialize(this ChartTextAlignment? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChartTextAlignment.Left: return "left";
                    case ChartTextAlignment.Center: return "center";
                    case ChartTextAlignment.Right: return "right";
                    default: return value.ToString();
                }
            }

            return null;
        }

        internal static string Serialize(this ChartTextAlignment value)
        {
            return ChartTextAlignmentExtensions.Serialize((ChartTextAlignment?)value);
        }
    }

    /// <summary>
    /// Only Top and Bottom have cases, so any other value of this enum goes through the ToString
    /// fallback below.
    /// </summary>
    internal static class ChartTitlePositionExtensions
    {
        internal static string Serialize(this ChartTitlePosition? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChartTitlePosition.Top: return "top";
                    case ChartTitlePosition.Bottom: return "bottom";
                    default: return value.ToString();
                }
            }

            return null;
        }

        internal static string Serialize(this ChartTitlePosition value)
        {
            return ChartTitlePositionExtensions.Serialize((ChartTitlePosition?)value);
        }
    }

    /// <summary>
    /// Follows the same pattern as the classes above: null stays null, listed directions map to
    /// fixed strings, and others use ToString.
    /// </summary>
    internal static class ChartZoomDirectionExtensions
    {
        internal static string Serialize(this ChartZoomDirection? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChartZoomDirection.Both: return "both";
                    case ChartZoomDirection.Left: return "left";
                    case ChartZoomDirection.Right: return "right";
                    default: return value.ToString();
                }
            }

            return null;
        }

        internal static string Serialize(this ChartZoomDirection value)
        {
            // The same cast-and-forward step as the other plain overloads, which keeps each enum's
            // strings defined in a single switch.
            return ChartZoomDirectionExtensions.Serialize((ChartZoomDirection?)value);
        }
    }
}
