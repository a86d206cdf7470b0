using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
/// <summary>
/// Matches only as a direct child of dpl-processing and has no end tag, so it cannot hold children.
/// The parent keeps one Upload reference, so a second upload tag replaces the first.
/// </summary>
[HtmlTargetElement("upload", ParentTag = "dpl-processing", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class PDFViewerDplProcessingUploadSettingsTagHelper : TagHelperChildBase
{
public PDFViewerDplProcessingUploadSettingsTagHelper()
{
}

/// <inheritdoc />
public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
{
await base.ProcessAsync(context, output);
}


protected override void AddSelfToParent(TagHelperContext context)
{
var parentType = typeof(PDFViewerDplProcessingSettingsTagHelper);

// If no dpl-processing parent is registered in the context items, the values are set here but
// never reach any parent, and no error is raised.
if (context.Items.ContainsKey(parentType))
{
(context.Items[parentType] as PDFViewerDplProcessingSettingsTagHelper).Upload = this;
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
	/// Sets the <c>upload.url</c> option.
    /// The URL that will be called when the Upload button is clicked.
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Url
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>upload.saveField</c> option.
    /// A HTTP request parameter name which will be set to the `filename` API property.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string SaveField
	{
		get; set;
	}
     internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

		// A value is written only when it is non-null and passes HasValue, so an unset option is
		// left out rather than sent as null. Example: Url "/upload" and SaveField null give { url:
		// "/upload" }.
		if (this.Url?.HasValue() == true)
		{
			settings["url"] = this.Url;
		}
		if (this.SaveField?.HasValue() == true)
		{
			settings["saveField"] = this.SaveField;
		}
        return settings;
    }
}
}
