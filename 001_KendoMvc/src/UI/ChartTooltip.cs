/*
 * Extends the base tooltip settings with the shared-tooltip options Shared and SharedTemplate, and
 * serializes them through ChartTooltipSerializer.
 */
namespace Kendo.Mvc.UI {
	using Kendo.Mvc;
	using Kendo.Mvc.Extensions;
	using Kendo.Mvc.UI.Fluent;

    public class ChartTooltip : ChartTooltipBase
    {

    #region Constructors
        public ChartTooltip() { }
   #endregion

    #region Properties

		public bool? Shared { get; set; }

		public string SharedTemplate { get; set; }
    #endregion
    
    #region Methods

        public override IChartSerializer CreateSerializer() {
			return new ChartTooltipSerializer(this);
		}
    #endregion
    }
}
