/*
 * Sets the fields of one app bar item held by reference, returning the builder after each call.
 */
namespace Kendo.Mvc.UI.Fluent
{
	using System;
	using Microsoft.AspNetCore.Html;
	using Kendo.Mvc.Extensions;
	using Microsoft.AspNetCore.Mvc.Rendering;
	using System.IO;

	public class AppBarItemBuilder : IHideObjectMembers
	{
		private readonly AppBarItem container;

		public AppBarItemBuilder(AppBarItem settings)
		{
			container = settings;
		}

		public AppBarItemBuilder ClassName(string value)
		{
			container.ClassName = value;

			return this;
		}

		public AppBarItemBuilder Template(string value)
		{
			container.Template = value;

			return this;
		}

		public AppBarItemBuilder TemplateId(string value)
		{
			container.TemplateId = value;

			return this;
		}

		public AppBarItemBuilder TemplateView(IHtmlContent value)
		{
			// Shares the Template field with Template(string), so whichever of the two is called
			// last wins; the HTML content is turned into a string at call time.
			container.Template = value.ToHtmlString();

			return this;
		}

		public AppBarItemBuilder TemplateHandler(string value)
		{
			container.TemplateHandler = value;

			return this;
		}

		public AppBarItemBuilder Template<TModel>(TemplateBuilder<TModel> template)
		{
			// Unlike the string overload, this writes TemplateHandler, not Template, and
			// overwrites any value from TemplateHandler(string).
			container.TemplateHandler = template.ToHtmlString();

			return this;
		}

		public AppBarItemBuilder Width(string value)
		{
			container.Width = value;

			return this;
		}

		public AppBarItemBuilder Type(AppBarItemType value)
		{
			container.Type = value;

			return this;
		}
	}
}
