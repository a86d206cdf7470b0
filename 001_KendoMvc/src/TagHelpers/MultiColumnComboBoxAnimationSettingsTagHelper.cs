/*
 * Binds a popup-animation element placed inside either a kendo-multicolumncombobox or a
 * multicolumncombobox-editor, and allows only close and open as children; all behavior comes from
 * the inherited drop-down popup animation helper, since this class adds just an empty constructor.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents the Tag Helper wrapper for <see cref="UI.MultiColumnComboBoxAnimationSettings"/>
    /// </summary>
    [HtmlTargetElement("popup-animation", ParentTag = "kendo-multicolumncombobox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("popup-animation", ParentTag = "multicolumncombobox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("close", "open")]
    public class MultiColumnComboBoxAnimationSettingsTagHelper : DropDownPopupAnimationSettingsTagHelper
    {
        public MultiColumnComboBoxAnimationSettingsTagHelper()
        {
        }
    }
}
