/*
 * Configures diagram tooltips: Enabled defaults to false, and Serialize writes the template
 * handler names and the delay, each only when provided.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class DiagramTooltipSettings : JsonObject
    {
        public DiagramTooltipSettings()
        {
            Enabled = false;
        }

        public bool Enabled
        {
            get; set;
        }

        public string ConnectionTemplateHandler
        {
            get; set;
        }

        public string ShapeTemplateHandler
        {
            get; set;
        }

        public double? Delay
        {
            get; set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Template handlers are given as names and wrapped in a ClientHandlerDescriptor
            // instead of being written as plain strings; null and empty names are both skipped.
            if (!string.IsNullOrEmpty(this.ConnectionTemplateHandler))
            {
                json["connectionTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = this.ConnectionTemplateHandler
                };
            }

            if (!string.IsNullOrEmpty(this.ShapeTemplateHandler))
            {
                json["shapeTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = this.ShapeTemplateHandler
                };
            }

            // Delay is written whenever it is non-null, so a delay of 0 is kept.
            if (Delay != null)
            {
                json["delay"] = Delay;
            }

        }
    }
}
