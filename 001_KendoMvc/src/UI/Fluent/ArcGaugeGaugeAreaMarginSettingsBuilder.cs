/*
 * Sets the four margin sides of one gauge area margin settings object held by reference. Each
 * setter touches one side only, so any side that is never called keeps whatever value the object
 * already had.
 */
namespace Kendo.Mvc.UI.Fluent
{
	using System.IO;

	public class ArcGaugeGaugeAreaMarginSettingsBuilder : IHideObjectMembers
    {
        private readonly ArcGaugeGaugeAreaMarginSettings container;

        public ArcGaugeGaugeAreaMarginSettingsBuilder(ArcGaugeGaugeAreaMarginSettings settings)
        {
            container = settings;
        }

        public ArcGaugeGaugeAreaMarginSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }

        public ArcGaugeGaugeAreaMarginSettingsBuilder Bottom(double value)
        {
            container.Bottom = value;

            return this;
        }

        public ArcGaugeGaugeAreaMarginSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }

        public ArcGaugeGaugeAreaMarginSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
    }
}
