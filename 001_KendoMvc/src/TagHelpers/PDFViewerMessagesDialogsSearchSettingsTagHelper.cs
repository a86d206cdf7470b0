using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
/// <summary>
/// Matches only as a direct child of dialogs and has no end tag. The parent keeps one Search
/// reference, so a second search tag under the same dialogs replaces the first.
/// </summary>
[HtmlTargetElement("search", ParentTag = "dialogs", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class PDFViewerMessagesDialogsSearchSettingsTagHelper : TagHelperChildBase
{
public PDFViewerMessagesDialogsSearchSettingsTagHelper()
{
}

/// <inheritdoc />
public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
{
await base.ProcessAsync(context, output);
}


protected override void AddSelfToParent(TagHelperContext context)
{
var parentType = typeof(PDFViewerMessagesDialogsSettingsTagHelper);

// If no dialogs parent is found under its type key, the search texts are dropped without error.
if (context.Items.ContainsKey(parentType))
{
(context.Items[parentType] as PDFViewerMessagesDialogsSettingsTagHelper).Search = this;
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
	/// Sets the <c>dialogs.search.close</c> option.
    /// The tooltip of the Close button of the search Popup.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Close
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.search.dragHandle</c> option.
    /// The tooltip of the drag handle of the search Popup.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string DragHandle
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.search.inputLabel</c> option.
    /// The label of the Search input of the search Popup.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string InputLabel
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.search.matchCase</c> option.
    /// The label of the Match Case checkbox of the search Popup.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string MatchCase
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.search.next</c> option.
    /// The tooltip of the Next Search Result button of the search Popup.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Next
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.search.previous</c> option.
    /// The tooltip of the Previous Search Result button of the search Popup.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Previous
	{
		get; set;
	}
	/// <summary>
	/// Sets the <c>dialogs.search.of</c> option.
    /// Separates the number of the current search result from the count of all results.
    /// 
	/// </summary>
	/// <value><c>string</c></value>
	

	public string Of
	{
		get; set;
	}
     /// <summary>
     /// Each of the seven texts is copied only when set. If none are set, the dictionary stays
     /// empty, and the dialogs parent then leaves out its search key entirely. Example: Close
     /// "Close" and MatchCase "Match case" give { close: "Close", matchCase: "Match case" }.
     /// </summary>
     internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

		if (this.Close?.HasValue() == true)
		{
			settings["close"] = this.Close;
		}
		if (this.DragHandle?.HasValue() == true)
		{
			settings["dragHandle"] = this.DragHandle;
		}
		if (this.InputLabel?.HasValue() == true)
		{
			settings["inputLabel"] = this.InputLabel;
		}
		if (this.MatchCase?.HasValue() == true)
		{
			settings["matchCase"] = this.MatchCase;
		}
		if (this.Next?.HasValue() == true)
		{
			settings["next"] = this.Next;
		}
		if (this.Previous?.HasValue() == true)
		{
			settings["previous"] = this.Previous;
		}
		if (this.Of?.HasValue() == true)
		{
			settings["of"] = this.Of;
		}
        return settings;
    }
}
}
