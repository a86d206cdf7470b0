/*
 * Fluent setters for one menu-button entry of a connection edit tool. Id, Text, Icon, Url and
 * Enable each write a single property of the menu-button object given to the constructor. Each
 * returns the same builder, so one chain can set them in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of a menu button of a connection's edit tool.
    /// </summary>
    public class DiagramConnectionEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The caller's menu-button object; writes go to it directly.
        /// </summary>
        private readonly DiagramConnectionEditableSettingsToolMenuButton container;

        public DiagramConnectionEditableSettingsToolMenuButtonBuilder(DiagramConnectionEditableSettingsToolMenuButton settings)
        {
            container = settings;
        }

        public DiagramConnectionEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Id(string value)
        {
            // Stored as given; nothing here checks that ids are unique across menu buttons.
            container.Id = value;
            return this;
        }

        public DiagramConnectionEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;
            return this;
        }

        public DiagramConnectionEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public DiagramConnectionEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Url(string value)
        {
            // Kept as a plain string, with no parsing or validation in this builder.
            container.Url = value;
            return this;
        }

        public DiagramConnectionEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Enable(bool value)
        {
            // A plain bool, stored as given.
            container.Enable = value;
            return this;
        }
    }
}
