/*
 * Fills one tool entry that the tool factory has already created and added to the toolbar list, so
 * every change here shows up in that list. Each setter writes one property and returns the builder
 * for chaining. MenuButtons hands a factory over the tool's own MenuButtons list to the caller's
 * delegate.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of a tool of the default connection edit toolbar.
    /// </summary>
    public class DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsEditableSettingsTool container;

        public DiagramConnectionDefaultsEditableSettingsToolBuilder(DiagramConnectionDefaultsEditableSettingsTool settings)
        {
            container = settings;
        }

        /// <summary>
        /// This overwrites the name the factory gave the tool. For example, Edit() followed by
        /// Name("x") leaves the entry named "x".
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// The tool type, e.g. "button" or "splitButton".
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        /// <summary>
        /// Only the handler's name is stored, in Click.HandlerName; the string is not checked here.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Click(string handler)
        {
            container.Click.HandlerName = handler;
            return this;
        }

        /// <summary>
        /// Buttons added by the configurator go into this tool's MenuButtons list, and a second
        /// call appends to the same list.
        /// </summary>
        public DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> MenuButtons(Action<DiagramConnectionDefaultsEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel>> configurator)
        {
            configurator(new DiagramConnectionDefaultsEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel>(container.MenuButtons));
            return this;
        }
    }
}
