/*
 * Wraps a GaugeRadialScaleLabels object and writes each chained call straight onto it, returning
 * the same builder so calls can be strung together; values pass through unchecked, so the last
 * call for a property wins.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the labels of a radial gauge scale.
    /// </summary>
    public class GaugeRadialScaleLabelsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The object passed in by whoever created this builder; every setter writes into it, so
        /// the caller sees the changes without any further step.
        /// </summary>
        private readonly GaugeRadialScaleLabels container;

        public GaugeRadialScaleLabelsBuilder(GaugeRadialScaleLabels settings)
        {
            container = settings;
        }

        public GaugeRadialScaleLabelsBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        public GaugeRadialScaleLabelsBuilder Font(string value)
        {
            container.Font = value;
            return this;
        }

        public GaugeRadialScaleLabelsBuilder Format(string value)
        {
            container.Format = value;
            return this;
        }

        public GaugeRadialScaleLabelsBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }

        public GaugeRadialScaleLabelsBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }

        public GaugeRadialScaleLabelsBuilder Position(GaugeRadialScaleLabelsPosition value)
        {
            container.Position = value;
            return this;
        }
    }
}
