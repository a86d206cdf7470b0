using Kendo.Mvc.Extensions;

using System;
using System.IO;

namespace Kendo.Mvc.UI
{
	/// <summary>
	/// Defines the <see cref="PivotConfiguratorButtonHtmlBuilder" />
	/// </summary>
	public class PivotConfiguratorButtonHtmlBuilder
	{
		private readonly PivotConfiguratorButton component;

		/// <summary>
		/// Initializes a new instance of the <see cref="PivotConfiguratorButtonHtmlBuilder" /> class.
		/// </summary>
		/// <param name="component">The <see cref="PivotConfiguratorButton"></see>.</param>
		public PivotConfiguratorButtonHtmlBuilder(PivotConfiguratorButton component)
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

			// The data-role and id are set before the user HtmlAttributes, so an id or data-role
			// in those attributes is applied after the built-in ones.
			element
				.Attribute("data-role", "pivotconfiguratorbutton")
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
