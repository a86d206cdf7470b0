namespace Kendo.Mvc.UI {
    /// <summary>
    /// Represents the available styles for pie slices overlay.
    /// </summary>
    public sealed class ChartPieSeriesOverlay
	{
        private readonly object value;

        public object Value { get { return value; } }

		/// <summary>
		/// The constructor is private, so the three static fields are the only instances.
		/// </summary>
		private ChartPieSeriesOverlay(object value) { this.value = value; }

		/// <summary>
        /// Does not apply an overlay.
        /// </summary>
        public static readonly ChartPieSeriesOverlay None = new ChartPieSeriesOverlay(null);

        /// <summary>
        /// Applies a sharp bevel overlay.
        /// </summary>
        public static readonly ChartPieSeriesOverlay SharpBevel = new ChartPieSeriesOverlay(new { gradient = "sharpBevel" });

        /// <summary>
        /// Applies a rounded bevel overlay.
        /// </summary>
        public static readonly ChartPieSeriesOverlay RoundedBevel = new ChartPieSeriesOverlay(new { gradient = "roundedBevel" });
    }
}
