using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// The SplitButton's Arrow icon settings tag helper, which allows applying the Icon mixin.
	/// </summary>
	[HtmlTargetElement("arrow-icon", ParentTag = "kendo-splitbutton", TagStructure = TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class SplitButtonArrowIconSettingsTagHelper : TagHelperChildBase
	{
		/// <summary>
		/// The Name of the icon that will be displayed.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The Variant of the icon that will be displayed.
		/// </summary>
		public IconVariant? Variant { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="SplitButtonArrowIconSettingsTagHelper"/> class.
		/// </summary>
		public SplitButtonArrowIconSettingsTagHelper()
			: base()
		{
		}

        //<exclude/>
        public override void Init(TagHelperContext context)
		{
			// Registers this helper in the context so any nested tags can find it; this happens
			// before the base initialization runs.
			AddSelfToContext(context);

			base.Init(context);
		}

        //<exclude/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			// The child content is awaited before base processing so any nested tag helpers run
			// first, even though this tag has no end tag and renders nothing.
			await output.GetChildContentAsync();
			await base.ProcessAsync(context, output);
		}

		/// <summary>
		/// Adds the current instance to the context of it's parent.
		/// </summary>
		/// <param name="context">The context.</param>
		//<exclude/>
		protected override void AddSelfToParent(TagHelperContext context)
		{
			// When used outside a split button there is no parent entry, so the settings are
			// dropped silently instead of throwing.
			if (context.Items.ContainsKey(typeof(SplitButtonTagHelper)))
			{
				(context.Items[typeof(SplitButtonTagHelper)] as SplitButtonTagHelper).ArrowIconSettings = this;
			}
		}

		/// <summary>
		/// Serializes this settings tag helper to a dictionary, which is eventually passed to the SplitButton widget's options.
		/// </summary>
		//<exclude/>
		public Dictionary<string, object> Serialize()
		{
			return SerializeSettings();
		}

		//<exclude/>
		internal Dictionary<string, object> SerializeSettings()
		{
			Dictionary<string, object> settings = new Dictionary<string, object>();

			// An empty or missing name leaves out the "name" key, so the widget keeps its own
			// default arrow icon.
			if (Name?.HasValue() == true)
			{
				settings["name"] = Name;
			}

			// A null variant writes no "variant" key; only a value the author set is sent to the
			// client.
			if (Variant.HasValue)
			{
				settings["variant"] = Variant.Serialize();
			}

			return settings;
		}
	}
}
