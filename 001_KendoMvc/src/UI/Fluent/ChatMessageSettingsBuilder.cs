/*
 * Records per-message display options for the chat widget on one shared ChatMessageSettings
 * object, with each setter writing one property and returning the same builder so calls chain.
 * Scalar options are plain assignments. Template options take either a raw handler string or a
 * TemplateBuilder that is rendered to HTML at call time. The two action lists are filled through
 * factories that append to lists owned by the settings object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Represents the fluent API for configuring the ChatMessageSettings.
    /// </summary>
    public class ChatMessageSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageSettings container;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessageSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The configuration container settings.</param>
        public ChatMessageSettingsBuilder(ChatMessageSettings settings)
        {
            container = settings;
        }

        public ChatMessageSettingsBuilder ShowAvatar(bool value) {
            container.ShowAvatar = value;
            return this;
        }

        public ChatMessageSettingsBuilder ShowUsername(bool value) {
            container.ShowUsername = value;
            return this;
        }

        public ChatMessageSettingsBuilder MessageWidthMode(ChatMessageWidth value) {
            container.MessageWidthMode = value;
            return this;
        }

        public ChatMessageSettingsBuilder AllowMessageCollapse(bool value) {
            container.AllowMessageCollapse = value;
            return this;
        }

        public ChatMessageSettingsBuilder MessageTemplateHandler(string value) {
            container.MessageTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Renders the template to HTML right away and stores it in the same property as
        /// MessageTemplateHandler, so whichever of the two is called last wins.
        /// </summary>
        public ChatMessageSettingsBuilder MessageTemplate<TModel>(TemplateBuilder<TModel> template) {
            container.MessageTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ChatMessageSettingsBuilder MessageContentTemplateHandler(string value) {
            container.MessageContentTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Like MessageTemplate, this shares MessageContentTemplateHandler with the string
        /// overload, and the later call overwrites the earlier one.
        /// </summary>
        public ChatMessageSettingsBuilder MessageContentTemplate<TModel>(TemplateBuilder<TModel> template) {
            container.MessageContentTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ChatMessageSettingsBuilder EnableFileActions(bool value) {
            container.EnableFileActions = value;
            return this;
        }

        public ChatMessageSettingsBuilder EnableContextMenuActions(bool value) {
            container.EnableContextMenuActions = value;
            return this;
        }

        /// <summary>
        /// Runs the configurator at once against a factory that wraps the existing
        /// MessageToolbarActions list. Each Add inside appends, so calling this method twice adds
        /// to the earlier entries instead of replacing them.
        /// </summary>
        public ChatMessageSettingsBuilder MessageToolbarActions(Action<ChatMessageSettingsMessageToolbarActionFactory> configurator)
        {
            configurator(new ChatMessageSettingsMessageToolbarActionFactory(container.MessageToolbarActions));
            return this;
        }

        public ChatMessageSettingsBuilder MessageActions(Action<ChatMessageSettingsMessageActionFactory> configurator)
        {
            configurator(new ChatMessageSettingsMessageActionFactory(container.MessageActions));
            return this;
        }
    }
}
