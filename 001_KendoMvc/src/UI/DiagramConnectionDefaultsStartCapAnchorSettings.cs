/*
 * Holds the anchor point of the default start cap and writes x and y only when each has a value.
 * When neither is set, the start-cap settings can drop the anchor key.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;

    public class DiagramConnectionDefaultsStartCapAnchorSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public double? X { get; set; }

        public double? Y { get; set; }

        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            System.Collections.Generic.Dictionary<string, object> obj = new System.Collections.Generic.Dictionary<string, object>();
            if (X.HasValue)
            {
                // A value of 0 still counts as set and is written, since only null is skipped.
                obj["x"] = X;
            }
            if (Y.HasValue)
            {
                obj["y"] = Y;
            }
            return obj;
        }
    }
}
