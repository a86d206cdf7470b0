/*
 * Matches a self-closing virtual element directly inside a kendo-multicolumncombobox or a
 * multicolumncombobox-editor element, and adds nothing to the inherited virtual-settings
 * behaviour.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("virtual", ParentTag = "kendo-multicolumncombobox", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("virtual", ParentTag = "multicolumncombobox-editor", TagStructure = TagStructure.WithoutEndTag)]
    public class MultiColumnComboBoxVirtualSettingsTagHelper : DropDownVirtualSettingsTaghelper
    {
        public MultiColumnComboBoxVirtualSettingsTagHelper()
        {

        }
    }
}
