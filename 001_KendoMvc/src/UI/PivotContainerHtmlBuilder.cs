using Kendo.Mvc.Extensions;

using System;
using System.IO;

namespace Kendo.Mvc.UI
{
	/// <summary>
	/// Defines the <see cref="PivotContainerHtmlBuilder" />
	/// </summary>
	public class PivotContainerHtmlBuilder
	{
		private readonly PivotContainer component;

		/// <summary>
		/// Initializes a new instance of the <see cref="PivotContainerHtmlBuilder" /> class.
		/// </summary>
		/// <param name="component">The <see cref="PivotContainer"></see>.</param>
		public PivotContainerHtmlBuilder(PivotContainer component)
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

			// Attributes come first so the template is applied to a fully attributed element.
			element
				.Attribute("data-role", "pivotcontainer")
				.Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

			// The Template must not be null here, since Apply is called without a check.
			component.Template.Apply(element);

			return element;
		}

		/// <summary>
		/// CreateElement.
		/// </summary>
		/// <returns>The<see cref="IHtmlNode"/>.</returns>
		protected virtual IHtmlNode CreateElement()
		{
			return new HtmlElement("div");
		}
	}
}
