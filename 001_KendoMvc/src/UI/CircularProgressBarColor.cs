namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One color range of the CircularProgressBar: the color used while the value is between From and To.
    /// </summary>
    public class CircularProgressBarColor : JsonObject
    {
        public string Color { get; set; }

        public double? From { get; set; }

        public double? To { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (From.HasValue)
            {
                json["from"] = From;
            }

            if (To.HasValue)
            {
                json["to"] = To;
            }
        }
    }
}
