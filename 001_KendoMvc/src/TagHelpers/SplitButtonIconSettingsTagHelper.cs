using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The SplitButton's icon settings tag helper, which allows applying the Icon mixin.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "kendo-splitbutton", TagStructure = TagStructure.WithoutEndTag)]
	[SuppressTagRendering]
	public class SplitButtonIconSettingsTagHelper : TagHelperChildBase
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
		/// Initializes a new instance of the <see cref="SplitButtonIconSettingsTagHelper"/> class.
		/// </summary>
		public SplitButtonIconSettingsTagHelper()
			: base()
		{
		}

		//<exclude/>
		public override void Init(TagHelperContext context)
		{
			// Registers this helper in the context before base initialization, in the same order
			// as the arrow icon helper.
			AddSelfToContext(context);

			base.Init(context);
		}

        //<exclude/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
	        // Awaiting the child content first lets nested helpers finish before this one is
	        // processed, even though the tag itself renders nothing.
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
            // The main icon and the arrow icon use the same parent lookup but set different
            // properties, so both can appear under one split button.
            if (context.Items.ContainsKey(typeof(SplitButtonTagHelper)))
            {
                (context.Items[typeof(SplitButtonTagHelper)] as SplitButtonTagHelper).IconSettings = this;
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

			// A null or empty name adds no entry, so an empty dictionary means no icon override at
			// all.
			if (Name?.HasValue() == true)
			{
				settings["name"] = Name;
			}

			// The variant is serialized only when it was set; the key is missing rather than null
			// otherwise.
			if (Variant.HasValue)
			{
				settings["variant"] = Variant.Serialize();
			}

			return settings;
		}
	}
}
