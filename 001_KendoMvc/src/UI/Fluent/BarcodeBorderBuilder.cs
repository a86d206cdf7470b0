/*
 * Fluent builder that sets color, width and dash type on the BarcodeElementBorder it was given. It
 * changes that object through each setter and returns itself, so calls chain.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class BarcodeBorderBuilder : IHideObjectMembers
    {
        private BarcodeElementBorder border;

        public BarcodeBorderBuilder(BarcodeElementBorder element)
        {
            border = element;
        }

        public BarcodeBorderBuilder Color(string color)
        {
            border.Color = color;
            return this;
        }

        /// <summary>
        /// Width is stored exactly as passed; nothing here rejects zero or negative values.
        /// </summary>
        public BarcodeBorderBuilder Width(int width)
        {
            border.Width = width;
            return this;
        }

        public BarcodeBorderBuilder DashType(ChartDashType dashType)
        {
            border.DashType = dashType;
            return this;
        }
    }
}
