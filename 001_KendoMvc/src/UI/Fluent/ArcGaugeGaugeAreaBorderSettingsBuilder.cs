/*
 * Writes color, opacity, width and dash type onto one gauge area border settings object given at
 * construction, returning the builder each time so calls chain. Values are stored exactly as
 * passed, with no range checks.
 */
namespace Kendo.Mvc.UI.Fluent
{
	using System.IO;

	public class ArcGaugeGaugeAreaBorderSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds a reference, so every change shows up in the object the creator of this builder
        /// passed in.
        /// </summary>
        private readonly ArcGaugeGaugeAreaBorderSettings container;

        public ArcGaugeGaugeAreaBorderSettingsBuilder(ArcGaugeGaugeAreaBorderSettings settings)
        {
            container = settings;
        }

        public ArcGaugeGaugeAreaBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        public ArcGaugeGaugeAreaBorderSettingsBuilder Opacity(double value)
        {
            container.Opacity = value;

            return this;
        }

        public ArcGaugeGaugeAreaBorderSettingsBuilder Width(double value)
        {
            container.Width = value;

            return this;
        }

        public ArcGaugeGaugeAreaBorderSettingsBuilder DashType(DashType value)
        {
            container.DashType = value;

            return this;
        }
    }
}
