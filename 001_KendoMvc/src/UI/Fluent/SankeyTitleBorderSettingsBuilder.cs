/*
 * Sets a Sankey title's border colour, width and dash style. Each value is assigned onto the
 * wrapped settings object and the builder is returned, so the calls can be chained in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public  class SankeyTitleBorderSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyTitleBorderSettings container;

        public SankeyTitleBorderSettingsBuilder(SankeyTitleBorderSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The colour string is stored as given; this builder does no format check.
        /// </summary>
        public SankeyTitleBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        public SankeyTitleBorderSettingsBuilder Width(double value)
        {
            container.Width = value;

            return this;
        }

        public SankeyTitleBorderSettingsBuilder DashType(DashType value)
        {
            container.DashType = value;

            return this;
        }
    }
}
