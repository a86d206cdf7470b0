namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Labels of a radial gauge scale; they can sit inside or outside the scale.
    /// </summary>
    public class GaugeRadialScaleLabels : GaugeScaleLabels
    {
        public GaugeRadialScaleLabelsPosition? Position { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (Position.HasValue)
            {
                json["position"] = Position.Serialize();
            }

            return json;
        }
    }
}
