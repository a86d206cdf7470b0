/*
 * Configures the gauge area. Background, height and width are set directly. Border and margin are
 * reached by calling the caller's delegate at once with a child builder over the settings' Border
 * or Margin object. Each method returns the same builder so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
	using System.IO;

	public class ArcGaugeGaugeAreaSettingsBuilder : IHideObjectMembers
    {
        private readonly ArcGaugeGaugeAreaSettings container;

        public ArcGaugeGaugeAreaSettingsBuilder(ArcGaugeGaugeAreaSettings settings)
        {
            container = settings;
        }

        public ArcGaugeGaugeAreaSettingsBuilder Background(string value)
        {
            container.Background = value;

            return this;
        }

        public ArcGaugeGaugeAreaSettingsBuilder Border(Action<ArcGaugeGaugeAreaBorderSettingsBuilder> configurator)
        {
            // The delegate runs synchronously on container.Border, so a null configurator throws a
            // NullReferenceException before anything is returned.
            configurator(new ArcGaugeGaugeAreaBorderSettingsBuilder(container.Border));
			
            return this;
        }

        public ArcGaugeGaugeAreaSettingsBuilder Height(double value)
        {
            container.Height = value;

            return this;
        }

        public ArcGaugeGaugeAreaSettingsBuilder Margin(Action<ArcGaugeGaugeAreaMarginSettingsBuilder> configurator)
        {
            configurator(new ArcGaugeGaugeAreaMarginSettingsBuilder(container.Margin));
			
            return this;
        }

        public ArcGaugeGaugeAreaSettingsBuilder Width(double value)
        {
            container.Width = value;

            return this;
        }
    }
}
