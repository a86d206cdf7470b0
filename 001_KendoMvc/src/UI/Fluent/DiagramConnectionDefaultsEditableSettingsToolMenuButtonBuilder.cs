/*
 * Fills one menu button entry of a default connection edit tool in place. Each setter writes a
 * single property on the settings object passed in and returns the builder, so calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of a menu button of a default connection edit tool.
    /// </summary>
    public class DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// This object is shared with whoever created the builder. No copy is made, so the last
        /// value set for a property wins.
        /// </summary>
        private readonly DiagramConnectionDefaultsEditableSettingsToolMenuButton container;

        public DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder(DiagramConnectionDefaultsEditableSettingsToolMenuButton settings)
        {
            container = settings;
        }

        /// <summary>
        /// The id is stored as given; this builder does not check that it is unique among buttons.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Id(string value)
        {
            container.Id = value;
            return this;
        }

        public DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;
            return this;
        }

        public DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        /// <summary>
        /// The URL string is stored unchanged, with no format check.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Url(string value)
        {
            container.Url = value;
            return this;
        }

        /// <summary>
        /// Only the flag is stored; setting it twice keeps the last value.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Enable(bool value)
        {
            container.Enable = value;
            return this;
        }
    }
}
