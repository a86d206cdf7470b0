using Kendo.Mvc.Extensions;

using System;
using System.IO;

namespace Kendo.Mvc.UI
{
	/// <summary>
	/// Defines the <see cref="PivotConfiguratorV2HtmlBuilder" />
	/// </summary>
	public class PivotConfiguratorV2HtmlBuilder
	{
		private readonly PivotConfiguratorV2 component;

		/// <summary>
		/// Initializes a new instance of the <see cref="PivotConfiguratorV2HtmlBuilder" /> class.
		/// </summary>
		/// <param name="component">The <see cref="PivotConfiguratorV2"></see>.</param>
		public PivotConfiguratorV2HtmlBuilder(PivotConfiguratorV2 component)
		{
			this.component = component;
		}

		/// <summary>
		/// Constructs the wrapper <div> element.
		/// </summary>
		/// <returns><see cref="IHtmlNode"/>.</returns>
		public IHtmlNode Build()
		{
			var element = CreateElement();

			// The data-role value identifies the widget for client initialization; keep it in step
			// with the client widget name.
			element
				.Attribute("data-role", "pivotconfiguratorv2")
				.Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

			return element;
		}

		/// <summary>
		/// CreateElement.
		/// </summary>
		/// <returns>The<see cref="IHtmlNode"/>.</returns>
		protected virtual IHtmlNode CreateElement()
		{
			return new HtmlElement("div");
		}}
}
