namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Configures the Tool
    /// </summary>
    public class DiagramShapeEditableSettingsTool<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Serializes this instance to a dictionary of settings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        /// <summary>
        /// Sets the name of the tool (which is the command for which the tool will be activated).
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the increasing/decreasing step of the undo/redo buttons.
        /// By default 1.
        /// </summary>
        public Double? Step { get; set; }

        /// <summary>
        /// Configures the Tool
        /// </summary>
        /// <value>The HTML attributes.</value>
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Configures a client-side handler that will be invoked when the button is clicked.
        /// </summary>
        public ClientHandlerDescriptor Click { get; set; }

        /// <summary>
        /// Allows you to disable/enable the button.
        /// </summary>
        public Boolean? Enable { get; set; }

        /// <summary>
        /// Sets the group which is rendered around the tool.
        /// </summary>
        public String Group { get; set; }

        /// <summary>
        /// Sets which icon block of the sprite will be used in the icon rendering. This is applicable when "IconClass" is not set.
        /// </summary>
        public String Icon { get; set; }

        /// <summary>
        /// Sets an ID to the tool.
        /// </summary>
        public String Id { get; set; }

        /// <summary>
        /// Sets an image URL for the icon.
        /// </summary>
        public String ImageUrl { get; set; }

        /// <summary>
        /// Sets the overflow mode of the Tool to ```Always```, ```Auto``` or ```Never```.
        /// </summary>
        public String Overflow { get; set; }

        /// <summary>
        /// Configures the template of the tool when overflow is active.
        /// </summary>
        public String OverflowTemplate { get; set; }

        /// <summary>
        /// Configures the template of the tool when overflow is active.
        /// </summary>
        public string OverflowTemplateId { get; set; }

        /// <summary>
        /// Configures a client-side handler that will be invoked with the item data as a parameter in order to render the tool template when overflow is active.
        /// </summary>
        public string OverflowTemplateHandler { get; set; }

        /// <summary>
        /// Renders the "k-primary" class.
        /// </summary>
        public Boolean? Primary { get; set; }

        /// <summary>
        /// Sets whether the button is selected initially.
        /// </summary>
        public Boolean? Selected { get; set; }

        /// <summary>
        /// Sets the "ShowIcon" property of the button. Accepts "both", "toolbar" or "overflow".
        /// </summary>
        public String ShowIcon { get; set; }

        /// <summary>
        /// Sets the "ShowText" property of the button. Accepts "both", "toolbar" or "overflow".
        /// </summary>
        public String ShowText { get; set; }

        /// <summary>
        /// Sets a class of an element that renders a sprite icon. Sprites allow combining several icon images in a single picture. Using sprite classes, icons can be loaded with reduced network traffic.
        /// </summary>
        public String SpriteCssClass { get; set; }

        /// <summary>
        /// Sets the template of the tool.
        /// </summary>
        public String Template { get; set; }

        /// <summary>
        /// Sets the template of the tool.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// Configures a client-side handler that will be invoked with the item data as a parameter in order to render the tool template.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// Sets the text of the button.
        /// </summary>
        public String Text { get; set; }

        /// <summary>
        /// If set to `true`, keeps the button in a toggled state.
        /// </summary>
        public Boolean? Togglable { get; set; }

        /// <summary>
        /// Configures a client-side handler that will be invoked when the button is toggled.
        /// </summary>
        public ClientHandlerDescriptor Toggle { get; set; }

        /// <summary>
        /// Sets the type of the button to "default" or "split".
        /// </summary>
        public String Type { get; set; }

        /// <summary>
        /// Sets a navigation URL for the button to redirect to.
        /// </summary>
        public String Url { get; set; }

        /// <summary>
        /// Gets or sets the diagram on which the setting is applied.
        /// </summary>
        /// <value>The Diagram.</value>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        #endregion

        #region Buttons

        /// <summary>
        /// Configures the settings of the button to be rendered when the tool is in overflow.
        /// </summary>
        public List<DiagramShapeEditableSettingsToolButton<TShapeModel, TConnectionModel>> Buttons { get; set; } = new List<DiagramShapeEditableSettingsToolButton<TShapeModel, TConnectionModel>>();

        #endregion

        #region MenuButtons

        /// <summary>
        /// Configures the settings of the button list, which is rendered as a menu when the tool is in overflow.
        /// </summary>
        public List<DiagramShapeEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>> MenuButtons { get; set; } = new List<DiagramShapeEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>>();

        #endregion

        #region Serialization

        /// <summary>
        /// Each option is added only when set, so the dictionary holds just what was configured.
        /// Nullable flags are tested with HasValue, so an explicit false is still sent.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Step.HasValue)
            {
                settings["step"] = Step;
            }

            // For a null HtmlAttributes the null-conditional yields null, and == true treats that
            // as false, so null and empty both skip the "attributes" key.
            if (HtmlAttributes?.Any() == true)
            {
                    settings["attributes"] = HtmlAttributes;
                }

            // The sequence is deferred, so each button is serialized again whenever the stored
            // sequence is enumerated. An empty list writes no key.
            var buttons = Buttons.Select(i => i.Serialize());
            if (buttons.Any())
            {
                    settings["buttons"] = buttons;
                }

            // A null Click yields null here, and == true turns that into false, so the key is left
            // out.
            if (Click?.HasValue() == true)
            {
                settings["click"] = Click;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Group.HasValue())
            {
                settings["group"] = Group;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            // Deferred like buttons; an empty MenuButtons list writes no "menuButtons" key.
            var menuButtons = MenuButtons.Select(i => i.Serialize());
            if (menuButtons.Any())
            {
                    settings["menuButtons"] = menuButtons;
                }

            if (Overflow.HasValue())
            {
                settings["overflow"] = Overflow;
            }

            // Three sources share the "overflowTemplate" key, and the first non-empty one wins:
            // the id, then the handler, then the literal template.
            if (!string.IsNullOrEmpty(OverflowTemplateId))
            {
                // Diagram must be set here because its IdPrefix is read. For example,
                // OverflowTemplateId "ovTpl" gives handler text jQuery('<IdPrefix>ovTpl').html().
                settings["overflowTemplate"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('{Diagram.IdPrefix}{OverflowTemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(OverflowTemplateHandler))
            {
                // The handler name is wrapped as a descriptor, not sent as template text.
                settings["overflowTemplate"] = new ClientHandlerDescriptor { HandlerName = OverflowTemplateHandler };
            }
            else if (!string.IsNullOrEmpty(OverflowTemplate))
            {
                // The literal template string, used only when no id or handler is set.
                settings["overflowTemplate"] = OverflowTemplate;
            }

            if (Primary.HasValue)
            {
                settings["primary"] = Primary;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (ShowIcon.HasValue())
            {
                settings["showIcon"] = ShowIcon;
            }

            if (ShowText.HasValue())
            {
                settings["showText"] = ShowText;
            }

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            // Same order as overflowTemplate for the "template" key: id first, then handler, then
            // literal text.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                // Diagram must be set here because its IdPrefix is read. For example, TemplateId
                // "toolTpl" gives jQuery('<IdPrefix>toolTpl').html().
                settings["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('{Diagram.IdPrefix}{TemplateId}').html()" };
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Togglable.HasValue)
            {
                settings["togglable"] = Togglable;
            }

            // A null Toggle yields null here, and == true turns that into false, so the "toggle"
            // key is left out.
            if (Toggle?.HasValue() == true)
            {
                settings["toggle"] = Toggle;
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            return settings;
        }

        #endregion
    }
}
