/*
 * Maps CircularGaugeScaleLabelsPosition values to the lowercase strings used in serialized
 * options, and the non-nullable overload forwards to the nullable one so both share a single
 * mapping.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    internal static class CircularGaugeScaleLabelsPositionExtensions
    {
        internal static string Serialize(this CircularGaugeScaleLabelsPosition? value)
        {
            if (value.HasValue)
            {
                switch (value.GetValueOrDefault())
                {
                    case CircularGaugeScaleLabelsPosition.Inside:
                        return "inside";
                    case CircularGaugeScaleLabelsPosition.Outside:
                        return "outside";
                }
            }

            // Null input returns null, and a value matching no case falls back to Enum.ToString,
            // so an undefined numeric value such as 5 becomes "5".
            return value?.ToString();
        }

        internal static string Serialize(this CircularGaugeScaleLabelsPosition value)
        {
            // The cast always has a value here, so the result is never null.
            return ((CircularGaugeScaleLabelsPosition?)value).Serialize();
        }
    }
}
