using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Configures the popup of the MultiColumnComboBox.
    /// </summary>
    [HtmlTargetElement("popup", ParentTag = "kendo-multicolumncombobox", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("popup", ParentTag = "multicolumncombobox-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class MultiColumnComboBoxPopupSettingsTagHelper : DropDownPopupSettingsTagHelper
    {
        /// <summary>
        /// Creates a new instance of the <see cref="MultiColumnComboBoxPopupSettingsTagHelper"/> class.
        /// </summary>
        public MultiColumnComboBoxPopupSettingsTagHelper() : base()
        {
        }
    }
}
