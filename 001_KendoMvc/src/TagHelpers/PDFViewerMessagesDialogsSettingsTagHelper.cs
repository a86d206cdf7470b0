using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
/// <summary>
/// Unlike the leaf tags, this tag may contain children, but only export-as-dialog and search. The
/// child tags find this instance in the context items under this type.
/// </summary>
[HtmlTargetElement("dialogs", ParentTag = "messages", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("export-as-dialog","search")]
[SuppressTagRendering]
public class PDFViewerMessagesDialogsSettingsTagHelper : TagHelperChildBase
{
public PDFViewerMessagesDialogsSettingsTagHelper()
{
}

/// <inheritdoc />
public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
{
await base.ProcessAsync(context, output);
}


protected override void AddSelfToParent(TagHelperContext context)
{
var parentType = typeof(PDFViewerMessagesSettingsTagHelper);

// Without a messages parent in the context items, the whole dialogs block, including its nested
// children, never reaches the parent.
if (context.Items.ContainsKey(parentType))
{
(context.Items[parentType] as PDFViewerMessagesSettingsTagHelper).Dialogs = this;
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
	/// Configures the <c>dialogs.exportAsDialog</c> component.
    /// The labels of the Export As dialog.
	/// </summary>
    [HtmlAttributeNotBound]
	

	public PDFViewerMessagesDialogsExportAsDialogSettingsTagHelper ExportAsDialog {
		// Filled by a nested export-as-dialog tag, not by an attribute. It stays null when no such
		// tag is written.
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.okText</c> option.
    /// The text of the `OK` button in the **Are you sure you want to open the password protected file?** password prompt.
	/// </summary>
	/// <value><c>string</c></value>
	

	public string OkText
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.save</c> option.
    /// The text of the `Save` button in the `Save current changes before continuing?` dialog.
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Save
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.cancel</c> option.
    /// The text of the `Cancel` button in the **Are you sure you want to open the password protected file?** password prompt.
    /// The text of the `Cancel` button in the `Save current changes before continuing?` dialog.
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Cancel
	{
		get; set;
	}
	 /// <summary>
	/// Configures the <c>dialogs.search</c> component.
    /// The labels of the search Popup.
	/// </summary>
    [HtmlAttributeNotBound]
	

	public PDFViewerMessagesDialogsSearchSettingsTagHelper Search {
		// Filled by a nested search tag through its AddSelfToParent. It stays null when no such
		// tag is written.
		get; set;
	}
     internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();
		// A nested tag with no values serializes to an empty dictionary. Any() filters that out,
		// so no empty exportAsDialog object is sent.
		if (this.ExportAsDialog != null)
		{
			var exportAsDialogSettings = ExportAsDialog.Serialize();
			if (exportAsDialogSettings.Any()) {
				settings["exportAsDialog"] = exportAsDialogSettings;
			}
		}
		if (this.OkText?.HasValue() == true)
		{
			settings["okText"] = this.OkText;
		}
		if (this.Save?.HasValue() == true)
		{
			settings["save"] = this.Save;
		}
		if (this.Cancel?.HasValue() == true)
		{
			settings["cancel"] = this.Cancel;
		}
		// Search follows the same rule: it is left out when the tag is absent or none of its texts
		// are set.
		if (this.Search != null)
		{
			var searchSettings = Search.Serialize();
			if (searchSettings.Any()) {
				settings["search"] = searchSettings;
			}
		}
        return settings;
    }
}
}
