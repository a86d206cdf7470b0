/*
 * Adds no members; it reuses DropDownPopupSettingsTagHelper for a popup tag placed under either
 * kendo-autocomplete or autocomplete-editor.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [HtmlTargetElement("popup", ParentTag = "kendo-autocomplete", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("popup", ParentTag = "autocomplete-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class AutoCompletePopupSettingsTagHelper : DropDownPopupSettingsTagHelper
    {

    }
}
