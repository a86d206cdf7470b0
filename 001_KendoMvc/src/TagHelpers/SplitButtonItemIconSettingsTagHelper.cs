using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
	/// <summary>
	/// The SplitButtonItem's icon settings tag helper, which allows applying the Icon mixin.
	/// </summary>
	[HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
	public class SplitButtonItemIconSettingsTagHelper : TagHelperChildBase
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
		/// Initializes a new instance of the <see cref="SplitButtonItemIconSettingsTagHelper"/> class.
		/// </summary>
		public SplitButtonItemIconSettingsTagHelper()
			: base()
		{
		}

        //<exclude/>
        public override void Init(TagHelperContext context)
        {
            // Registers this helper in the context before base initialization, like the
            // button-level icon helpers.
            AddSelfToContext(context);

            base.Init(context);
        }

        //<exclude/>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
	        // Child content is awaited before base processing so nested helpers complete first;
	        // the tag itself is never rendered.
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
            // The parent here is an item tag, not the split button, so each drop-down item holds
            // its own icon settings; outside an item the tag is ignored.
            if (context.Items.ContainsKey(typeof(SplitButtonItemTagHelper)))
            {
                (context.Items[typeof(SplitButtonItemTagHelper)] as SplitButtonItemTagHelper).IconSettings = this;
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

			// Only a non-empty name is written, so an item with just a variant sends only the
			// "variant" key.
			if (Name?.HasValue() == true)
			{
				settings["name"] = Name;
			}

			if (Variant.HasValue)
			{
				settings["variant"] = Variant.Serialize();
			}

			return settings;
		}
	}
}
