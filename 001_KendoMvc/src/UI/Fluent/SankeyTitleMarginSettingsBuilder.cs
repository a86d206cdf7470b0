/*
 * Fills the four sides of a Sankey title margin. Each method assigns its value onto the settings
 * object passed in and returns this builder, so sides can be set in any order or left unset.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public  class SankeyTitleMarginSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyTitleMarginSettings container;

        public SankeyTitleMarginSettingsBuilder(SankeyTitleMarginSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// There is no range check, so a negative value is stored as is.
        /// </summary>
        public SankeyTitleMarginSettingsBuilder Bottom(double value)
        {
            container.Bottom = value;

            return this;
        }

        public SankeyTitleMarginSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }

        public SankeyTitleMarginSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }

        public SankeyTitleMarginSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
