namespace Kendo.Mvc.TagHelpers
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Kendo.Mvc.Extensions;
	using Microsoft.AspNetCore.Razor.TagHelpers;
	using Microsoft.AspNetCore.Mvc;

	[HtmlTargetElement("file", ParentTag = "files", TagStructure = TagStructure.NormalOrSelfClosing)]
	[SuppressTagRendering]
	public class UploadFileTagHelper : TagHelperCollectionItemBase
	{
		public UploadFileTagHelper()
        {
            
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			var key = typeof(UploadFilesTagHelper);

			if (context.Items.ContainsKey(key))
			{
				var parentTagHelper = context.Items[key] as UploadFilesTagHelper;

                parentTagHelper.Add(this);
			}
		}

		public string Extension { get; set; }
		public string Name { get; set; }
		public System.Nullable<double> Size { get; set; }

		public Dictionary<string, object> Serialize()
		{
			return SerializeSettings();
		}

        internal Dictionary<string, object> SerializeSettings()
		{
			// For example, Name="report.pdf" and Size=1024 with no Extension yield only the name
			// and size keys.
			var result = new Dictionary<string, object>();

            if (Extension?.HasValue() == true)
            {
                result["extension"] = Extension;
            }
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }
            if (Size.HasValue)
            {
                result["size"] = Size;
            }

			return result;
		}
    }
}
