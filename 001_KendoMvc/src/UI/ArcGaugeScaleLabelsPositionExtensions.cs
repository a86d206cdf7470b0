/*
 * Maps label positions to "inside" and "outside". Null and undefined values fall through to
 * ToString, which gives null or the number.
 */
namespace Kendo.Mvc.UI
{
    internal static class ArcGaugeScaleLabelsPositionExtensions
    {
        internal static string Serialize(this ArcGaugeScaleLabelsPosition? value)
        {
            switch (value)
            {
                case ArcGaugeScaleLabelsPosition.Inside:
                    return "inside";
                case ArcGaugeScaleLabelsPosition.Outside:
                    return "outside";
            }

            return value?.ToString();
        }

        internal static string Serialize(this ArcGaugeScaleLabelsPosition value)
        {
            // The cast makes the receiver nullable, so the nullable overload is chosen and this
            // method does not call itself.
            return ((ArcGaugeScaleLabelsPosition?)value).Serialize();
        }
    }
}
