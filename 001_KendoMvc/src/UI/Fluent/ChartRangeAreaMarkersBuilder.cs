/*
 * Configures markers for range area series, where the "from" and "to" ends each have their own
 * marker settings. Shared marker options go through the base builder. From and To either switch
 * one end's visibility or pass that end to a ChartMarkersBuilder callback, and every method
 * returns this for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChartRangeAreaMarkersBuilder : ChartMarkersBuilderBase<ChartRangeAreaMarkersBuilder>
    {
        private readonly ChartRangeAreaMarkers markers;

        public ChartRangeAreaMarkersBuilder(ChartRangeAreaMarkers markers) : base(markers)
        {
            this.markers = markers;
        }

        /// <summary>
        /// The "from" markers options.
        /// </summary>
        public ChartRangeAreaMarkersBuilder From(bool visible)
        {
            // Only the visible flag of the "from" end changes; its other settings keep their
            // values.
            markers.From.Visible = visible;

            return this;
        }

        /// <summary>
        /// The "from" markers options.
        /// </summary>
        public ChartRangeAreaMarkersBuilder From(System.Action<ChartMarkersBuilder> configurator)
        {
            configurator(new ChartMarkersBuilder(markers.From));

            return this;
        }

        /// <summary>
        /// The "to" markers options.
        /// </summary>
        public ChartRangeAreaMarkersBuilder To(bool visible)
        {
            markers.To.Visible = visible;

            return this;
        }

        /// <summary>
        /// The "to" markers options.
        /// </summary>
        public ChartRangeAreaMarkersBuilder To(System.Action<ChartMarkersBuilder> configurator)
        {
            configurator(new ChartMarkersBuilder(markers.To));

            return this;
        }
    }
}
