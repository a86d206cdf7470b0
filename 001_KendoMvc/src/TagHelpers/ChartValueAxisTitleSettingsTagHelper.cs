/*
 * Collects the title settings of a chart value axis from this tag and its border, margin and
 * padding child tags, and turns them into a dictionary keyed by client option names. The tag
 * stores itself as the Title of the enclosing ChartValueAxisTagHelper and renders no markup of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// The tag helper for the chart-value-axis-item-title tag.
	/// </summary>
	[RestrictChildren("border", "margin", "padding")]
	[HtmlTargetElement("chart-value-axis-item-title", ParentTag = "value-axis-item", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
	[SuppressTagRendering]
	public class ChartValueAxisTitleSettingsTagHelper : TagHelperChildBase
	{
		public String Visual { get; set; }

		public ChartValueAxisTitleSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			// The enclosing axis is found in the context items shared by nested tag helpers, keyed
			// by its type. When no such entry exists, the title is simply not attached.
			Type parentType = typeof(ChartValueAxisTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartValueAxisTagHelper;
				parent.Title = this;
			}
		}

		/// <summary>
		/// Starts from SerializeSettings and then adds the visual entry, which only this method
		/// emits. Visual goes through CreateHandler instead of being stored as plain text.
		/// </summary>
		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			if (Visual.HasValue())
			{
				result["visual"] = CreateHandler(Visual);
			}
			return result;
		}
		public String Background { get; set; }
		[HtmlAttributeNotBound]
		public ChartValueAxisTitleBorderSettingsTagHelper Border { get; set; }
		public String Color { get; set; }
		public String Font { get; set; }
		[HtmlAttributeNotBound]
		public ChartValueAxisTitleMarginSettingsTagHelper Margin { get; set; }
		[HtmlAttributeNotBound]
		public ChartValueAxisTitlePaddingSettingsTagHelper Padding { get; set; }
		public Double? Rotation { get; set; }
		public String Text { get; set; }
		public Boolean? Visible { get; set; }
		public ChartAxisTitlePosition? Position { get; set; }
		
			/// <summary>
			/// A key is added only for settings that were given. Nested border, margin and padding
			/// objects are included only when their own dictionary has at least one key. With only
			/// Text "Sales" set, the result is the single entry text = "Sales".
			/// </summary>
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Background.HasValue())
				{
					result["background"] = Background;
				}
				if (Border != null) {
					if (Border.Serialize().Any()) {
						result["border"] = Border.Serialize();
					}
				}
				if (Color.HasValue())
				{
					result["color"] = Color;
				}
				if (Font.HasValue())
				{
					result["font"] = Font;
				}
				if (Margin != null) {
					if (Margin.Serialize().Any()) {
						result["margin"] = Margin.Serialize();
					}
				}
				if (Padding != null) {
					if (Padding.Serialize().Any()) {
						result["padding"] = Padding.Serialize();
					}
				}
				if (Rotation.HasValue) {
					result["rotation"] = Rotation;
				}
				if (Text.HasValue())
				{
					result["text"] = Text;
				}
				if (Visible.HasValue) {
					result["visible"] = Visible;
				}
				if (Position.HasValue) {
					result["position"] = Position.Serialize();
				}
				return result;
			}
	}
}
