using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
/// <summary>
/// Matches only directly inside export-as-dialog and has no end tag. The parent holds a single
/// Labels reference, so the last labels tag wins.
/// </summary>
[HtmlTargetElement("labels", ParentTag = "export-as-dialog", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class PDFViewerMessagesDialogsExportAsDialogLabelsSettingsTagHelper : TagHelperChildBase
{
public PDFViewerMessagesDialogsExportAsDialogLabelsSettingsTagHelper()
{
}

/// <inheritdoc />
public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
{
await base.ProcessAsync(context, output);
}


protected override void AddSelfToParent(TagHelperContext context)
{
var parentType = typeof(PDFViewerMessagesDialogsExportAsDialogSettingsTagHelper);

// Without an export-as-dialog parent in the context items, these labels are silently dropped.
if (context.Items.ContainsKey(parentType))
{
(context.Items[parentType] as PDFViewerMessagesDialogsExportAsDialogSettingsTagHelper).Labels = this;
}
}
    /// <summary>
    /// Serializes the component configuration options.
    /// </summary>
    /// <returns>A <see cref="Dictionary{TKey,TValue}"/> that holds the serialized component configuration values.</returns>
	public Dictionary<string,object> Serialize()
	{
		return this.SerializeSettings();
	}
	/// <summary>
	/// Sets the <c>exportAsDialog.labels.fileName</c> option.
    /// The label of the File Name input field of the <kbd>Export As</kbd> dialog.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string FileName
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>exportAsDialog.labels.saveAsType</c> option.
    /// The label of the Save as Type drop-down list in the <kbd>Export As</kbd> dialog.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string SaveAsType
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>exportAsDialog.labels.page</c> option.
    /// The label of the Page input field of the <kbd>Export As</kbd> dialog used to format the download file name.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Page
	{
		get; set;
	}
     /// <summary>
     /// Only the labels that were given become keys. The camelCase names must match the client
     /// option names in the summaries above. Example: FileName "Name", SaveAsType null and Page
     /// "Page" give { fileName: "Name", page: "Page" }. With nothing set, the result is empty.
     /// </summary>
     internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

		if (this.FileName?.HasValue() == true)
		{
			settings["fileName"] = this.FileName;
		}
		if (this.SaveAsType?.HasValue() == true)
		{
			settings["saveAsType"] = this.SaveAsType;
		}
		if (this.Page?.HasValue() == true)
		{
			settings["page"] = this.Page;
		}
        return settings;
    }
}
}
