/*
 * Fluent builder for one tool on a connection's edit toolbar. Scalar setters write straight into
 * the tool object given to the constructor. Buttons and MenuButtons hand that tool's own
 * collections to a factory and run the caller's lambda on it at once. The type parameters are not
 * used by the tool object itself. They only carry through to the factories, so nested builders
 * keep the diagram's shape and connection model types.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the options of one tool of a connection's edit toolbar.
    /// </summary>
    public class DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Non-generic tool settings, shared by reference with the caller.
        /// </summary>
        private readonly DiagramConnectionEditableSettingsTool container;

        public DiagramConnectionEditableSettingsToolBuilder(DiagramConnectionEditableSettingsTool settings)
        {
            container = settings;
        }

        /// <summary>
        /// Last call wins, as with every scalar setter here.
        /// </summary>
        public DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Name(string value)
        {
            container.Name = value;
            return this;
        }

        public DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// The tool type, e.g. "button", "buttonGroup" or "splitButton".
        /// </summary>
        public DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Type(string value)
        {
            container.Type = value;
            return this;
        }

        public DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Click(string handler)
        {
            // Stores only the handler's name on the tool's Click object. That object is
            // dereferenced, so it has to exist before this runs.
            container.Click.HandlerName = handler;
            return this;
        }

        public DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Buttons(Action<DiagramConnectionEditableSettingsToolButtonFactory<TShapeModel, TConnectionModel>> configurator)
        {
            // The lambda runs once, right away, and whatever it does through the factory acts on
            // the tool's own Buttons collection. A null lambda throws NullReferenceException when
            // invoked.
            configurator(new DiagramConnectionEditableSettingsToolButtonFactory<TShapeModel, TConnectionModel>(container.Buttons));
            return this;
        }

        public DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> MenuButtons(Action<DiagramConnectionEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel>> configurator)
        {
            // Same pattern as Buttons, but acting on the separate MenuButtons collection, so the
            // two sets stay apart.
            configurator(new DiagramConnectionEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel>(container.MenuButtons));
            return this;
        }
    }
}
