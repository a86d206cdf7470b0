/*
 * Defines the settings tags nested under a chart x-axis item: the crosshair and its tooltip, the
 * tooltip's border and padding, and the labels' border, date formats, margin, padding and
 * rotation. Each tag finds its direct parent helper in the context items, keyed by the parent's
 * type, and assigns itself to the matching property there. No tag renders markup. Every class
 * turns only its set properties into a dictionary keyed by client option names. The crosshair and
 * the tooltip fold a child's dictionary in under one key, but only when that child produced at
 * least one entry, so a crosshair with a tooltip with a border yields nested dictionaries.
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
	/// The tag helper for the crosshair tag.
	/// </summary>
	[RestrictChildren("chart-x-axis-crosshair-tooltip")]
	[HtmlTargetElement("crosshair", ParentTag = "x-axis-item", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
	[SuppressTagRendering]
	public class ChartXAxisCrosshairSettingsTagHelper : TagHelperChildBase
	{
		public ChartXAxisCrosshairSettingsTagHelper()
		{
		}

		/// <summary>
		/// Defers entirely to the base class; the crosshair adds no processing of its own.
		/// </summary>
		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		/// <summary>
		/// Attaches to the ChartXAxisTagHelper stored under its type in the context items. When
		/// that entry is missing, nothing is assigned and the crosshair stays unlinked.
		/// </summary>
		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisTagHelper;
				parent.Crosshair = this;
			}
		}

		/// <summary>
		/// Returns SerializeSettings unchanged, because the crosshair has no handler entries to
		/// add.
		/// </summary>
		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public String Color { get; set; }
		public DashType? DashType { get; set; }
		public Double? Opacity { get; set; }
		[HtmlAttributeNotBound]
		public ChartXAxisCrosshairTooltipSettingsTagHelper Tooltip { get; set; }
		public Boolean? Visible { get; set; }
		public Double? Width { get; set; }
		
			/// <summary>
			/// Keys appear only for given values. For example, Color "red" and Width 2 give {color:
			/// "red", width: 2}. DashType is written through its enum Serialize extension, not as
			/// the raw enum.
			/// </summary>
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Color.HasValue())
				{
					result["color"] = Color;
				}
				if (DashType.HasValue) {
					result["dashType"] = DashType.Serialize();
				}
				if (Opacity.HasValue) {
					result["opacity"] = Opacity;
				}
				// The tooltip is serialized once to test for content and again to store it, so an
				// empty tooltip tag adds no tooltip key at all.
				if (Tooltip != null) {
					if (Tooltip.Serialize().Any()) {
						result["tooltip"] = Tooltip.Serialize();
					}
				}
				if (Visible.HasValue) {
					result["visible"] = Visible;
				}
				if (Width.HasValue) {
					result["width"] = Width;
				}
				return result;
			}
	}
	/// <summary>
	/// The tag helper for the border tag.
	/// </summary>
	[HtmlTargetElement("border", ParentTag = "chart-x-axis-crosshair-tooltip", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class ChartXAxisCrosshairTooltipBorderSettingsTagHelper : TagHelperChildBase
	{
		public ChartXAxisCrosshairTooltipBorderSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		/// <summary>
		/// Links to the enclosing crosshair tooltip, which is registered in the context items under
		/// ChartXAxisCrosshairTooltipSettingsTagHelper, and becomes its Border.
		/// </summary>
		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisCrosshairTooltipSettingsTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisCrosshairTooltipSettingsTagHelper;
				parent.Border = this;
			}
		}

		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public String Color { get; set; }
		/// <summary>
		/// DashType is marked obsolete, but SerializeSettings still writes it whenever it is set.
		/// </summary>
		[Obsolete]
		public DashType? DashType { get; set; }
		public Double? Width { get; set; }
		
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Color.HasValue())
				{
					result["color"] = Color;
				}
				if (DashType.HasValue) {
					result["dashType"] = DashType.Serialize();
				}
				if (Width.HasValue) {
					result["width"] = Width;
				}
				return result;
			}
	}
	/// <summary>
	/// The tag helper for the padding tag.
	/// </summary>
	[HtmlTargetElement("padding", ParentTag = "chart-x-axis-crosshair-tooltip", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class ChartXAxisCrosshairTooltipPaddingSettingsTagHelper : TagHelperChildBase
	{
		public ChartXAxisCrosshairTooltipPaddingSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisCrosshairTooltipSettingsTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisCrosshairTooltipSettingsTagHelper;
				parent.Padding = this;
			}
		}

		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public Double? Bottom { get; set; }
		public Double? Left { get; set; }
		public Double? Right { get; set; }
		public Double? Top { get; set; }
		
			/// <summary>
			/// Each side is written only when it has a value, so Top 5 alone gives {top: 5}. A zero
			/// still counts as set and is kept.
			/// </summary>
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Bottom.HasValue) {
					result["bottom"] = Bottom;
				}
				if (Left.HasValue) {
					result["left"] = Left;
				}
				if (Right.HasValue) {
					result["right"] = Right;
				}
				if (Top.HasValue) {
					result["top"] = Top;
				}
				return result;
			}
	}
	/// <summary>
	/// The tag helper for the chart-x-axis-crosshair-tooltip tag.
	/// </summary>
	[RestrictChildren("border", "padding")]
	[HtmlTargetElement("chart-x-axis-crosshair-tooltip", ParentTag = "crosshair", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.NormalOrSelfClosing)]
	[SuppressTagRendering]
	public class ChartXAxisCrosshairTooltipSettingsTagHelper : TagHelperChildBase, ITemplateComponent
	{
		/// <summary>
		/// Holds template strings looked up by name. SerializeTemplates reads only the
		/// tooltip-template entry, and nothing in this class writes to the dictionary.
		/// </summary>
		[HtmlAttributeNotBound]
		public IDictionary<string, string> Templates {get;} = new Dictionary<string, string>();

		private const string TemplateName = "tooltip-template";

		public ChartXAxisCrosshairTooltipSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisCrosshairSettingsTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisCrosshairSettingsTagHelper;
				parent.Tooltip = this;
			}
		}

		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public String Background { get; set; }
		[HtmlAttributeNotBound]
		public ChartXAxisCrosshairTooltipBorderSettingsTagHelper Border { get; set; }
		public String Color { get; set; }
		public String Font { get; set; }
		public String Format { get; set; }
		[HtmlAttributeNotBound]
		public ChartXAxisCrosshairTooltipPaddingSettingsTagHelper Padding { get; set; }
		public String Position { get; set; }
		public String Template { get; set; }
		public String TemplateId { get; set; }
		/// <summary>
		/// The getter always returns null. Setting the property renders the given content to a
		/// string and stores it in Template, replacing any earlier Template value.
		/// </summary>
		public Microsoft.AspNetCore.Html.IHtmlContent TemplateView
		{
			get { return null; }
			set { Template = value.PartialViewToString(); }
		}
		public String TemplateHandler { get; set; }
		public Boolean? Visible { get; set; }
		
			/// <summary>
			/// The border and padding children are included only when they produce entries.
			/// Position is a plain string here and is copied as is.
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
				if (Format.HasValue())
				{
					result["format"] = Format;
				}
				if (Padding != null) {
					if (Padding.Serialize().Any()) {
						result["padding"] = Padding.Serialize();
					}
				}
				if (Position.HasValue())
				{
					result["position"] = Position;
				}
				// Only one template source is used, checked in the order TemplateId, Template,
				// TemplateHandler. With TemplateId "tip", the entry is a client handler whose text
				// is jQuery('<IdPrefix>tip').html(), so the markup is read from that page element
				// when the script runs. When only TemplateHandler is set, its name becomes the
				// handler as given.
				if (!string.IsNullOrEmpty(TemplateId)) {
					result["template"] = new ClientHandlerDescriptor
					{
						HandlerName = $@"jQuery('{IdPrefix}{TemplateId}').html()"
					};
				} else if (!string.IsNullOrEmpty(Template)) {
					result["template"] = Template;
				} else if (!string.IsNullOrEmpty(TemplateHandler)) {
					result["template"] = new ClientHandlerDescriptor
					{
						HandlerName = TemplateHandler
					};
				}
				if (Visible.HasValue) {
					result["visible"] = Visible;
				}
				return result;
			}
		/// <summary>
		/// Builds a template entry from the Templates dictionary rather than from the properties,
		/// wrapping the stored string as a client handler. When no tooltip-template entry exists,
		/// the result is empty.
		/// </summary>
		public Dictionary<string, object> SerializeTemplates()
		{
			var result = new Dictionary<string, object>();
			if (Templates.TryGetValue(TemplateName, out var template)) {
				result["template"] = new ClientHandlerDescriptor
				{
					HandlerName = template
				};
			}
			return result;
		}
	}
	/// <summary>
	/// The tag helper for the chart-x-axis-labels-border tag.
	/// </summary>
	[HtmlTargetElement("chart-x-axis-labels-border", ParentTag = "labels", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class ChartXAxisLabelsBorderSettingsTagHelper : TagHelperChildBase
	{
		public ChartXAxisLabelsBorderSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		/// <summary>
		/// Becomes the Border of the enclosing labels helper. The date formats, margin, padding and
		/// rotation tags below attach the same way, each to its own property on that parent.
		/// </summary>
		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisLabelsSettingsTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisLabelsSettingsTagHelper;
				parent.Border = this;
			}
		}

		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public String Color { get; set; }
		public DashType? DashType { get; set; }
		public Double? Width { get; set; }
		
			/// <summary>
			/// Color is written only when it has a value, DashType through its enum Serialize
			/// extension, and Width only when set. A bare tag therefore yields an empty dictionary.
			/// </summary>
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Color.HasValue())
				{
					result["color"] = Color;
				}
				if (DashType.HasValue) {
					result["dashType"] = DashType.Serialize();
				}
				if (Width.HasValue) {
					result["width"] = Width;
				}
				return result;
			}
	}
	/// <summary>
	/// The tag helper for the chart-x-axis-labels-date-formats tag.
	/// </summary>
	[HtmlTargetElement("chart-x-axis-labels-date-formats", ParentTag = "labels", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class ChartXAxisLabelsDateFormatsSettingsTagHelper : TagHelperChildBase
	{
		public ChartXAxisLabelsDateFormatsSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisLabelsSettingsTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisLabelsSettingsTagHelper;
				parent.DateFormats = this;
			}
		}

		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public String Days { get; set; }
		public String Hours { get; set; }
		public String Months { get; set; }
		public String Weeks { get; set; }
		public String Years { get; set; }
		
			/// <summary>
			/// Each time unit gets a key only when its format string has a value. With only Days
			/// set, the result holds just days.
			/// </summary>
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Days.HasValue())
				{
					result["days"] = Days;
				}
				if (Hours.HasValue())
				{
					result["hours"] = Hours;
				}
				if (Months.HasValue())
				{
					result["months"] = Months;
				}
				if (Weeks.HasValue())
				{
					result["weeks"] = Weeks;
				}
				if (Years.HasValue())
				{
					result["years"] = Years;
				}
				return result;
			}
	}
	/// <summary>
	/// The tag helper for the chart-x-axis-labels-margin tag.
	/// </summary>
	[HtmlTargetElement("chart-x-axis-labels-margin", ParentTag = "labels", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class ChartXAxisLabelsMarginSettingsTagHelper : TagHelperChildBase
	{
		public ChartXAxisLabelsMarginSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisLabelsSettingsTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisLabelsSettingsTagHelper;
				parent.Margin = this;
			}
		}

		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public Double? Bottom { get; set; }
		public Double? Left { get; set; }
		public Double? Right { get; set; }
		public Double? Top { get; set; }
		
			/// <summary>
			/// The margin sides follow the padding rule: only sides with a value are written. For
			/// example, Left 0 and Right 10 give {left: 0, right: 10}.
			/// </summary>
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Bottom.HasValue) {
					result["bottom"] = Bottom;
				}
				if (Left.HasValue) {
					result["left"] = Left;
				}
				if (Right.HasValue) {
					result["right"] = Right;
				}
				if (Top.HasValue) {
					result["top"] = Top;
				}
				return result;
			}
	}
	/// <summary>
	/// The tag helper for the chart-x-axis-labels-padding tag.
	/// </summary>
	[HtmlTargetElement("chart-x-axis-labels-padding", ParentTag = "labels", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class ChartXAxisLabelsPaddingSettingsTagHelper : TagHelperChildBase
	{
		public ChartXAxisLabelsPaddingSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisLabelsSettingsTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisLabelsSettingsTagHelper;
				parent.Padding = this;
			}
		}

		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public Double? Bottom { get; set; }
		public Double? Left { get; set; }
		public Double? Right { get; set; }
		public Double? Top { get; set; }
		
			/// <summary>
			/// Same side-by-side rule as the margin tag. Unset sides produce no key, so a tag with
			/// no attributes yields an empty dictionary.
			/// </summary>
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Bottom.HasValue) {
					result["bottom"] = Bottom;
				}
				if (Left.HasValue) {
					result["left"] = Left;
				}
				if (Right.HasValue) {
					result["right"] = Right;
				}
				if (Top.HasValue) {
					result["top"] = Top;
				}
				return result;
			}
	}
	/// <summary>
	/// The tag helper for the chart-x-axis-labels-rotation tag.
	/// </summary>
	[HtmlTargetElement("chart-x-axis-labels-rotation", ParentTag = "labels", TagStructure = Microsoft.AspNetCore.Razor.TagHelpers.TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class ChartXAxisLabelsRotationSettingsTagHelper : TagHelperChildBase
	{
		public ChartXAxisLabelsRotationSettingsTagHelper()
		{
		}

		public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			Type parentType = typeof(ChartXAxisLabelsSettingsTagHelper);
			if (context.Items.ContainsKey(parentType))
			{
				var parent = context.Items[parentType] as ChartXAxisLabelsSettingsTagHelper;
				parent.Rotation = this;
			}
		}

		public Dictionary<string, object> Serialize()
		{
			var result = SerializeSettings();
			return result;
		}
		public Double? Angle { get; set; }
		public ChartAxisLabelRotationAlignment? Align { get; set; }
		
			/// <summary>
			/// Angle is written as a number and Align through its enum Serialize extension. With
			/// Angle -45 and no Align, the result is {angle: -45}.
			/// </summary>
			internal Dictionary<string, object> SerializeSettings()
			{
				var result = new Dictionary<string, object>();
				if (Angle.HasValue) {
					result["angle"] = Angle;
				}
				if (Align.HasValue) {
					result["align"] = Align.Serialize();
				}
				return result;
			}
	}
}
