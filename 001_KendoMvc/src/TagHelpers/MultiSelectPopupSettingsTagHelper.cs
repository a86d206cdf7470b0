/*
 * Binds a popup child tag inside a multiselect or multiselect-editor tag, taking all of its
 * behaviour from the drop-down popup tag helper it inherits.
 */
using Kendo.Mvc;
using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Kendo UI Popup tag helper.
    /// </summary>
    [HtmlTargetElement("popup", ParentTag = "kendo-multiselect", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("popup", ParentTag = "multiselect-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MultiSelectPopupSettingsTagHelper : DropDownPopupSettingsTagHelper
    {
        /// <summary>
        /// Only calls the base constructor, so the base class does all setup.
        /// </summary>
        public MultiSelectPopupSettingsTagHelper() : base()
        {
        }
    }
}
