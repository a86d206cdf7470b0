/*
 * Grows a shared list of arc gauge color entries. Add appends a fresh entry, so list order follows
 * call order, and returns a builder to fill that entry in.
 */
namespace Kendo.Mvc.UI.Fluent
{
	using System.Collections.Generic;
	using System.IO;

	public class ArcGaugeColorFactory : IHideObjectMembers
	{
		private readonly List<ArcGaugeColor> container;

		public ArcGaugeColorFactory(List<ArcGaugeColor> container)
		{
			this.container = container;
		}

		public virtual ArcGaugeColorBuilder Add()
		{
			var item = new ArcGaugeColor();

			container.Add(item);

			return new ArcGaugeColorBuilder(item);
		}
	}
}
