namespace Kendo.Mvc.UI
{
    internal static class MapMarkersShapeExtensions
    {
        /// <summary>
        /// The name the client expects: "pin" or "pinTarget".
        /// </summary>
        internal static string Serialize(this MapMarkersShape value)
        {
            switch (value)
            {
                case MapMarkersShape.Pin: return "pin";
                case MapMarkersShape.PinTarget: return "pinTarget";
            }

            return value.ToString();
        }
    }
}
