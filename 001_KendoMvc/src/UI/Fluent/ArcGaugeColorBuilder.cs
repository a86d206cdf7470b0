/*
 * Sets the color and the From and To numbers of one arc gauge color entry held by reference;
 * values are stored as given and each call returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
	using System.IO;

	public class ArcGaugeColorBuilder : IHideObjectMembers
	{
		private readonly ArcGaugeColor container;

		public ArcGaugeColorBuilder(ArcGaugeColor settings)
		{
			container = settings;
		}

		public ArcGaugeColorBuilder Color(string value)
		{
			container.Color = value;

			return this;
		}

		public ArcGaugeColorBuilder From(double value)
		{
			container.From = value;

			return this;
		}

		public ArcGaugeColorBuilder To(double value)
		{
			container.To = value;

			return this;
		}
	}
}
