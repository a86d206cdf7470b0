/*
 * Sets the field, title, templates and width of one column object that the column factory has
 * already added to the combo box's list. Each setter overwrites that column's property and returns
 * the builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a column of a multi-column combo box.
    /// </summary>
    public class MultiColumnComboBoxColumnBuilder : IHideObjectMembers
    {
        private readonly MultiColumnComboBoxColumn container;

        public MultiColumnComboBoxColumnBuilder(MultiColumnComboBoxColumn settings)
        {
            container = settings;
        }

        public MultiColumnComboBoxColumnBuilder Field(string value)
        {
            container.Field = value;
            return this;
        }

        public MultiColumnComboBoxColumnBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public MultiColumnComboBoxColumnBuilder Template(string value)
        {
            // Template and HeaderTemplate are separate properties; setting one leaves the other
            // unchanged.
            container.Template = value;
            return this;
        }

        public MultiColumnComboBoxColumnBuilder HeaderTemplate(string value)
        {
            container.HeaderTemplate = value;
            return this;
        }

        public MultiColumnComboBoxColumnBuilder Width(string value)
        {
            // The width is stored as the given string, with no parsing and no unit added here, so
            // "120px" stays "120px".
            container.Width = value;
            return this;
        }
    }
}
