/*
 * Sets the color, size, visibility and width of the major tick marks on an arc gauge scale, each
 * on the settings object passed in and held by reference. Values are stored as given, and every
 * setter returns the builder so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
	using System.IO;

	public class ArcGaugeScaleMajorTicksSettingsBuilder : IHideObjectMembers
    {
        private readonly ArcGaugeScaleMajorTicksSettings container;

        public ArcGaugeScaleMajorTicksSettingsBuilder(ArcGaugeScaleMajorTicksSettings settings)
        {
            container = settings;
        }

        public ArcGaugeScaleMajorTicksSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        public ArcGaugeScaleMajorTicksSettingsBuilder Size(double value)
        {
            container.Size = value;

            return this;
        }

        public ArcGaugeScaleMajorTicksSettingsBuilder Visible(bool value)
        {
            container.Visible = value;

            return this;
        }

        public ArcGaugeScaleMajorTicksSettingsBuilder Width(double value)
        {
            container.Width = value;

            return this;
        }
    }
}
