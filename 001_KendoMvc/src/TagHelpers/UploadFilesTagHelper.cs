namespace Kendo.Mvc.TagHelpers
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Kendo.Mvc.Extensions;
	using Microsoft.AspNetCore.Razor.TagHelpers;
	using Microsoft.AspNetCore.Mvc;

	[HtmlTargetElement("files", ParentTag = "kendo-upload")]
    [HtmlTargetElement("files", ParentTag = "upload-editor")]
	[SuppressTagRendering]
	public class UploadFilesTagHelper : TagHelperCollectionBase<UploadFileTagHelper>
	{
		/// <summary>
		/// Each instance gets its own new list, so separate upload tags do not share file entries.
		/// </summary>
		public UploadFilesTagHelper() : base(new List<UploadFileTagHelper>())
        {

		}

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
		{
			await base.ProcessAsync(context, output);
		}

		protected override void AddSelfToParent(TagHelperContext context)
		{
			var key = typeof(UploadTagHelper);

			if (context.Items.ContainsKey(key))
			{
				var parentTagHelper = context.Items[key] as UploadTagHelper;

                parentTagHelper.Files = this;
			}
		}

		public IList<UploadFileTagHelper> Files { get { return InternalRef; } }
    }
}
