/*
 * Razor tag helpers that configure a Notification's popup animation, position and templates and a
 * NumericTextBox's label, plus a factory that copies properties between objects by reflection.
 * Each child tag helper looks up its parent in context.Items under the parent's type and assigns
 * itself to one of the parent's properties. If that entry is missing, the child does nothing. The
 * settings helpers build a dictionary keyed by lowercase option names, and only options that have
 * a value get an entry.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Routing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// Holds the tag helper context, view context and HTML generator that are captured in the
	/// constructor, plus a replaceable Output.
	/// </summary>
	public class NavigationTagHelperFactory
	{
		internal IHtmlGenerator htmlGenerator
		{
			get;
			set;
		}
		internal ViewContext viewContext
		{
			get;
			set;
		}
		internal TagHelperContext context
		{
			get;
			set;
		}
		public TagHelperOutput Output
		{
			get;
			set;
		}
		public NavigationTagHelperFactory(TagHelperContext context, ViewContext viewContext)
		{
			this.context = context;
			this.viewContext = viewContext;
			// The as cast leaves htmlGenerator null when the registered IHtmlGenerator is missing
			// or is not a DefaultHtmlGenerator.
			this.htmlGenerator = ((viewContext.HttpContext.RequestServices.GetService(typeof(IHtmlGenerator)) as DefaultHtmlGenerator));
		}
		/// <summary>
		/// Replaces Output with an output that has an empty tag name and no attributes. Its child
		/// content is a fresh empty DefaultTagHelperContent whatever useCachedResult or encoder are
		/// passed.
		/// </summary>
		internal void ClearOutput()
		{
			this.Output = new TagHelperOutput("", new TagHelperAttributeList(), delegate(bool useCachedResult, HtmlEncoder encoder)
			{
				return Task.Factory.StartNew<TagHelperContent>(() => new DefaultTagHelperContent());
			});
		}
		/// <summary>
		/// Copies every public property of TItem whose name is not in skipProperties onto the
		/// TTagHelper property of the same name. A null skip list skips nothing. Skip names must
		/// match case exactly, but the target lookup ignores case, so source Text fills a target
		/// property named text. Every property that is not skipped must exist on TTagHelper, or
		/// targetProp is null and SetValue fails.
		/// </summary>
		internal static void MergeProperties<TItem, TTagHelper>(TItem item, TTagHelper menuItem, string[] skipProperties)
		{
			HashSet<string> skipSet = new HashSet<string>(skipProperties ?? global::System.Array.Empty<string>());
			foreach (var sourceProp in typeof(TItem).GetProperties().Where(p => !skipSet.Contains(p.Name)))
			{
				var targetProp = typeof(TTagHelper).GetProperty(sourceProp.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				targetProp.SetValue(menuItem, sourceProp.GetValue(item));
			}
		}
		/// <summary>
		/// Same copy as the overload above with no skip list, so every public property of TItem
		/// needs a matching writable property on TTagHelper.
		/// </summary>
		internal static void MergeProperties<TItem, TTagHelper>(TItem item, TTagHelper menuItem)
		{
			foreach (PropertyInfo sourceProp in typeof(TItem).GetProperties())
			{
				PropertyInfo targetProp = typeof(TTagHelper).GetProperty(sourceProp.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				targetProp.SetValue(menuItem, sourceProp.GetValue(item));
			}
		}
	}
	/// <summary>
	/// A close element directly inside popup-animation. It becomes the Close setting of the
	/// enclosing NotificationPopupAnimationSettingsTagHelper.
	/// </summary>
	[HtmlTargetElement("close", ParentTag = "popup-animation", TagStructure = TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class NotificationPopupAnimationCloseSettingsTagHelper : PopupAnimationCloseSettingsTagHelper
	{
		public NotificationPopupAnimationCloseSettingsTagHelper() : base()
		{
		}
		protected override void AddSelfToParent(TagHelperContext context)
		{
			if (context.Items.ContainsKey(typeof(NotificationPopupAnimationSettingsTagHelper)))
			{
				(context.Items[typeof(NotificationPopupAnimationSettingsTagHelper)] as NotificationPopupAnimationSettingsTagHelper).Close = this;
			}
		}
	}
	/// <summary>
	/// Mirror of the close helper, stored as the Open setting of the enclosing popup animation.
	/// </summary>
	[HtmlTargetElement("open", ParentTag = "popup-animation", TagStructure = TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class NotificationPopupAnimationOpenSettingsTagHelper : PopupAnimationOpenSettingsTagHelper
	{
		public NotificationPopupAnimationOpenSettingsTagHelper() : base()
		{
		}
		protected override void AddSelfToParent(TagHelperContext context)
		{
			if (context.Items.ContainsKey(typeof(NotificationPopupAnimationSettingsTagHelper)))
			{
				(context.Items[typeof(NotificationPopupAnimationSettingsTagHelper)] as NotificationPopupAnimationSettingsTagHelper).Open = this;
			}
		}
	}
	/// <summary>
	/// Only close and open children are allowed. The helper attaches itself as the Animation of the
	/// kendo-notification that contains it.
	/// </summary>
	[HtmlTargetElement("popup-animation", ParentTag = "kendo-notification", TagStructure = TagStructure.NormalOrSelfClosing)]
	[RestrictChildren("close", "open")]
	[SuppressTagRendering]
	public class NotificationPopupAnimationSettingsTagHelper : PopupAnimationSettingsTagHelper
	{
		public NotificationPopupAnimationSettingsTagHelper() : base()
		{
		}
		protected override void AddSelfToParent(TagHelperContext context)
		{
			if (context.Items.ContainsKey(typeof(NotificationTagHelper)))
			{
				(context.Items[typeof(NotificationTagHelper)] as NotificationTagHelper).Animation = this;
			}
		}
	}
	/// <summary>
	/// Self-closing position element of a kendo-notification, stored as the notification's
	/// Position.
	/// </summary>
	[HtmlTargetElement("position", ParentTag = "kendo-notification", TagStructure = TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class NotificationPositionSettingsTagHelper : TagHelperChildBase
	{
		public NotificationPositionSettingsTagHelper() : base()
		{
		}
		public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}
		protected override void AddSelfToParent(TagHelperContext context)
		{
			if (context.Items.ContainsKey(typeof(NotificationTagHelper)))
			{
				(context.Items[typeof(NotificationTagHelper)] as NotificationTagHelper).Position = this;
			}
		}
		public Dictionary<string, object> Serialize()
		{
			return this.SerializeSettings();
		}
		public double? Bottom
		{
			get;
			set;
		}
		public double? Left
		{
			get;
			set;
		}
		public bool? Pinned
		{
			get;
			set;
		}
		public double? Right
		{
			get;
			set;
		}
		public double? Top
		{
			get;
			set;
		}
		/// <summary>
		/// Adds a key only for properties that have a value. For example, Top = 10 and Pinned =
		/// true with the rest null gives exactly { pinned: true, top: 10 }.
		/// </summary>
		internal Dictionary<string, object> SerializeSettings()
		{
			Dictionary<string, object> settings = new Dictionary<string, object>();
			if (this.Bottom.HasValue)
			{
				settings["bottom"] = this.Bottom;
			}
			if (this.Left.HasValue)
			{
				settings["left"] = this.Left;
			}
			if (this.Pinned.HasValue)
			{
				settings["pinned"] = this.Pinned;
			}
			if (this.Right.HasValue)
			{
				settings["right"] = this.Right;
			}
			if (this.Top.HasValue)
			{
				settings["top"] = this.Top;
			}
			return settings;
		}
	}
	/// <summary>
	/// Collects notification-template children into a list that starts empty. The whole collection
	/// is assigned to the parent notification's Templates.
	/// </summary>
	[HtmlTargetElement("templates", ParentTag = "kendo-notification")]
	[RestrictChildren("notification-template")]
	[SuppressTagRendering]
	public class NotificationTemplatesTagHelper : TagHelperCollectionBase<NotificationTemplateTagHelper>
	{
		public NotificationTemplatesTagHelper() : base(new List<NotificationTemplateTagHelper>())
		{
		}
		public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}
		protected override void AddSelfToParent(TagHelperContext context)
		{
			if (context.Items.ContainsKey(typeof(NotificationTagHelper)))
			{
				(context.Items[typeof(NotificationTagHelper)] as NotificationTagHelper).Templates = this;
			}
		}
		/// <summary>
		/// Returns the list that was created in the constructor, so callers add to and read the
		/// same instance the base class holds.
		/// </summary>
		public IList<NotificationTemplateTagHelper> Templates
		{
			get
			{
				return this.InternalRef;
			}
		}
	}
	/// <summary>
	/// The label may sit under kendo-numerictextbox or numerictextbox-editor. In both cases it
	/// attaches only when a NumericTextBoxTagHelper entry is present in context.Items.
	/// </summary>
	[HtmlTargetElement("numerictextbox-label", ParentTag = "kendo-numerictextbox", TagStructure = TagStructure.WithoutEndTag)]
	[HtmlTargetElement("numerictextbox-label", ParentTag = "numerictextbox-editor", TagStructure = TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class NumericTextBoxLabelSettingsTagHelper : TagHelperChildBase
	{
		public NumericTextBoxLabelSettingsTagHelper() : base()
		{
		}
		public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}
		protected override void AddSelfToParent(TagHelperContext context)
		{
			if (context.Items.ContainsKey(typeof(NumericTextBoxTagHelper)))
			{
				(context.Items[typeof(NumericTextBoxTagHelper)] as NumericTextBoxTagHelper).Label = this;
			}
		}
		public Dictionary<string, object> Serialize()
		{
			return this.SerializeSettings();
		}
		public string Content
		{
			get;
			set;
		}
		public string ContentHandler
		{
			get;
			set;
		}
		public bool? Floating
		{
			get;
			set;
		}
		internal Dictionary<string, object> SerializeSettings()
		{
			Dictionary<string, object> settings = new Dictionary<string, object>();
			// ContentHandler wins over Content. With ContentHandler "onLabel" and Content
			// "Amount", content becomes CreateHandler("onLabel") and "Amount" is dropped. When
			// neither is non-null and passes HasValue, no content key is written.
			if (this.ContentHandler != null && this.ContentHandler.HasValue())
			{
				settings["content"] = (this.CreateHandler(this.ContentHandler));
			}
			else
			{
				if (this.Content != null && this.Content.HasValue())
				{
					settings["content"] = this.Content;
				}
			}
			if (this.Floating.HasValue)
			{
				settings["floating"] = this.Floating;
			}
			return settings;
		}
	}
}
