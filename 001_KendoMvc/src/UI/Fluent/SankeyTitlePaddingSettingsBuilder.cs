/*
 * Sets the four padding sides of a Sankey title. Each call assigns onto the wrapped settings
 * object and returns this builder, so calls can be chained in any order and unset sides are left
 * unchanged.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public  class SankeyTitlePaddingSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyTitlePaddingSettings container;

        public SankeyTitlePaddingSettingsBuilder(SankeyTitlePaddingSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Values are stored without checks, so negative numbers or NaN pass straight through.
        /// </summary>
        public SankeyTitlePaddingSettingsBuilder Bottom(double value)
        {
            container.Bottom = value;

            return this;
        }

        public SankeyTitlePaddingSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }

        public SankeyTitlePaddingSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }

        public SankeyTitlePaddingSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
