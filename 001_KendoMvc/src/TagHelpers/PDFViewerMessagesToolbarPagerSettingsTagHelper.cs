using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
/// <summary>
/// Matches only directly inside toolbar and has no end tag. Its previous, next and of keys share
/// names with the search tag's keys. They are written into this tag's own dictionary, so they do
/// not overwrite each other.
/// </summary>
[HtmlTargetElement("pager", ParentTag = "toolbar", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class PDFViewerMessagesToolbarPagerSettingsTagHelper : TagHelperChildBase
{
public PDFViewerMessagesToolbarPagerSettingsTagHelper()
{
}

/// <inheritdoc />
public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
{
await base.ProcessAsync(context, output);
}


protected override void AddSelfToParent(TagHelperContext context)
{
var parentType = typeof(PDFViewerMessagesToolbarSettingsTagHelper);

// Without a toolbar parent registered under its type, the pager tooltips are dropped without
// error.
if (context.Items.ContainsKey(parentType))
{
(context.Items[parentType] as PDFViewerMessagesToolbarSettingsTagHelper).Pager = this;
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
	/// Sets the <c>toolbar.pager.first</c> option.
    /// The tooltip of the First button of the Pager.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string First
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>toolbar.pager.previous</c> option.
    /// The tooltip of the Previous button of the Pager.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Previous
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>toolbar.pager.next</c> option.
    /// The tooltip of the Next button of the Pager.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Next
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>toolbar.pager.last</c> option.
    /// The tooltip of the Last button of the Pager.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Last
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>toolbar.pager.of</c> option.
    /// The separator of the number of the currently displayed page and the total number of pages in the Pager.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Of
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>toolbar.pager.page</c> option.
    /// The label of the page input in the Pager.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Page
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>toolbar.pager.pages</c> option.
    /// The label of the tooltip of the page input in the Pager.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Pages
	{
		get; set;
	}
     /// <summary>
     /// Builds keys only for the texts that were set, so an empty result means no pager text was
     /// given. Example: First "First", Last "Last" and the rest null give { first: "First", last:
     /// "Last" }.
     /// </summary>
     internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

		if (this.First?.HasValue() == true)
		{
			settings["first"] = this.First;
		}
		if (this.Previous?.HasValue() == true)
		{
			settings["previous"] = this.Previous;
		}
		if (this.Next?.HasValue() == true)
		{
			settings["next"] = this.Next;
		}
		if (this.Last?.HasValue() == true)
		{
			settings["last"] = this.Last;
		}
		if (this.Of?.HasValue() == true)
		{
			settings["of"] = this.Of;
		}
		// Page and Pages are separate keys, one for the input's label and one for its tooltip, so
		// setting one leaves the other out.
		if (this.Page?.HasValue() == true)
		{
			settings["page"] = this.Page;
		}
		if (this.Pages?.HasValue() == true)
		{
			settings["pages"] = this.Pages;
		}
        return settings;
    }
}
}
