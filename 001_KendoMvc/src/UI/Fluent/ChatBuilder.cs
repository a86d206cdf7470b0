/*
 * Configures a Chat component through chained calls, each writing one option onto the Chat given
 * to the constructor and returning the same builder. Scalar options are assigned directly. Nested
 * options go to a sub-builder or factory that wraps the Chat's existing settings object or
 * collection, and the supplied lambda runs at once. Template options come in pairs, a raw handler
 * string or a TemplateBuilder rendered with ToHtmlString, and both members of a pair write the
 * same property, so the later call wins. Data comes from an in-memory list, a configured data
 * source, or the id of a data source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// The builder passes itself as the second type argument of WidgetBuilderBase. The early
    /// members write through the container field, while members from BindTo onward write through
    /// the base Component property.
    /// </summary>
    public class ChatBuilder : WidgetBuilderBase<Chat, ChatBuilder>
    {
        /// <summary>
        /// Holds the same Chat reference that goes to the base constructor. It is readonly, so
        /// every write from this field lands on that one instance for the builder's whole life.
        /// </summary>
        private readonly Chat container;

        public ChatBuilder(Chat component) : base(component)
        {
            // Stored before any configuration call can run, so each member below can assume the
            // field is set.
            container = component;
        }

        /// <summary>
        /// The lambda runs immediately against a builder over the Chat's existing ActionButton
        /// object, so settings from repeated calls accumulate on that one object. A null
        /// configurator throws NullReferenceException when it is invoked.
        /// </summary>
        public ChatBuilder ActionButton(Action<ChatActionButtonSettingsBuilder> configurator) {
            configurator(new ChatActionButtonSettingsBuilder(container.ActionButton));
            return this;
        }

        /// <summary>
        /// Each plain setter overwrites its property, so calling it twice keeps only the second
        /// value. For example, AllowMessageCollapse(true) then AllowMessageCollapse(false) leaves
        /// false.
        /// </summary>
        public ChatBuilder AllowMessageCollapse(bool value) {
            container.AllowMessageCollapse = value;
            return this;
        }

        public ChatBuilder AttachmentLayout(ChatAttachmentLayout value) {
            container.AttachmentLayout = value;
            return this;
        }

        public ChatBuilder AttachmentLayoutField(string value) {
            container.AttachmentLayoutField = value;
            return this;
        }

        public ChatBuilder AttachmentsField(string value) {
            container.AttachmentsField = value;
            return this;
        }

        /// <summary>
        /// Writes the same property as AttachmentTemplate. For example,
        /// AttachmentTemplateHandler("a") followed by AttachmentTemplate(t) leaves t.ToHtmlString()
        /// stored, and the reverse order leaves "a".
        /// </summary>
        public ChatBuilder AttachmentTemplateHandler(string value) {
            container.AttachmentTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// The template is rendered to a string at call time and only that string is kept. Later
        /// changes to the TemplateBuilder therefore do not reach the Chat, and the template would
        /// have to be passed again.
        /// </summary>
        public ChatBuilder AttachmentTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.AttachmentTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ChatBuilder AutoBind(bool value) {
            container.AutoBind = value;
            return this;
        }

        public ChatBuilder AutoAssignId(bool value) {
            container.AutoAssignId = value;
            return this;
        }

        public ChatBuilder AuthorId(string value) {
            container.AuthorId = value;
            return this;
        }

        public ChatBuilder AuthorIdField(string value) {
            container.AuthorIdField = value;
            return this;
        }

        public ChatBuilder AuthorImageAltTextField(string value) {
            container.AuthorImageAltTextField = value;
            return this;
        }

        public ChatBuilder AuthorImageUrlField(string value) {
            container.AuthorImageUrlField = value;
            return this;
        }

        public ChatBuilder AuthorNameField(string value) {
            container.AuthorNameField = value;
            return this;
        }

        /// <summary>
        /// Uses the same builder type as ReceiverMessageSettings, but over the separate
        /// AuthorMessageSettings object, so the two sides are configured independently.
        /// </summary>
        public ChatBuilder AuthorMessageSettings(Action<ChatMessageSettingsBuilder> configurator) {
            configurator(new ChatMessageSettingsBuilder(container.AuthorMessageSettings));
            return this;
        }

        /// <summary>
        /// The factory wraps the Chat's own PinnedMessages collection rather than a new one, so
        /// whatever it adds is part of the component as soon as the lambda returns.
        /// </summary>
        public ChatBuilder PinnedMessages(Action<ChatPinnedMessageFactory> configurator) {
            configurator(new ChatPinnedMessageFactory(container.PinnedMessages));
            return this;
        }

        public ChatBuilder ScrollMode(ChatScrollMode value) {
            container.ScrollMode = value;
            return this;
        }

        /// <summary>
        /// Stored as given, with no range check here. Zero, negative or fractional values reach the
        /// Chat unchanged, and the same holds for EndlessScrollDebounceDelay and
        /// AutoScrollThreshold.
        /// </summary>
        public ChatBuilder PageSize(double value) {
            container.PageSize = value;
            return this;
        }

        public ChatBuilder EndlessScrollDebounceDelay(double value) {
            container.EndlessScrollDebounceDelay = value;
            return this;
        }

        public ChatBuilder FailedField(string value) {
            container.FailedField = value;
            return this;
        }

        /// <summary>
        /// Every call wraps the same FileActions list. Because ChatFileActionFactory.Add appends, a
        /// second FileActions call adds to the entries from the first instead of replacing them.
        /// </summary>
        public ChatBuilder FileActions(Action<ChatFileActionFactory> configurator) {
            configurator(new ChatFileActionFactory(container.FileActions));
            return this;
        }

        /// <summary>
        /// Changes only Enabled. Any FileAttachment settings made earlier through the configurator
        /// overload stay in place.
        /// </summary>
        public ChatBuilder FileAttachment(bool enabled) {
            container.FileAttachment.Enabled = enabled;
            return this;
        }

        /// <summary>
        /// Enabled is set to true before the configurator runs. For example, FileAttachment(false)
        /// followed by FileAttachment(cfg) ends enabled, and anything the configurator does is
        /// applied after that assignment.
        /// </summary>
        public ChatBuilder FileAttachment(Action<ChatFileAttachmentSettingsBuilder> configurator) {
            container.FileAttachment.Enabled = true;
            configurator(new ChatFileAttachmentSettingsBuilder(container.FileAttachment));
            return this;
        }

        public ChatBuilder FilesField(string value) {
            container.FilesField = value;
            return this;
        }

        public ChatBuilder FilesLayoutMode(ChatFilesLayout value) {
            container.FilesLayoutMode = value;
            return this;
        }

        public ChatBuilder HeaderTemplateHandler(string value) {
            container.HeaderTemplateHandler = value;
            return this;
        }

        public ChatBuilder HeaderTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Shares HeaderTemplateHandler with the string overload above, with the same
            // last-call-wins rule.
            container.HeaderTemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Kept as a string, so a value such as "400px" or "50%" is passed through without parsing
        /// or validation here.
        /// </summary>
        public ChatBuilder Height(string value) {
            container.Height = value;
            return this;
        }

        public ChatBuilder IdField(string value) {
            container.IdField = value;
            return this;
        }

        public ChatBuilder IsDeletedField(string value) {
            container.IsDeletedField = value;
            return this;
        }

        public ChatBuilder IsPinnedField(string value) {
            container.IsPinnedField = value;
            return this;
        }

        public ChatBuilder IsTypingField(string value) {
            container.IsTypingField = value;
            return this;
        }

        public ChatBuilder Loading(bool value) {
            container.Loading = value;
            return this;
        }

        /// <summary>
        /// The factory wraps the Chat's MessageActions collection, so actions added in separate
        /// calls accumulate on the component.
        /// </summary>
        public ChatBuilder MessageActions(Action<ChatMessageActionFactory> configurator) {
            configurator(new ChatMessageActionFactory(container.MessageActions));
            return this;
        }

        public ChatBuilder Messages(Action<ChatMessagesSettingsBuilder> configurator) {
            configurator(new ChatMessagesSettingsBuilder(container.Messages));
            return this;
        }

        public ChatBuilder MessageBox(Action<ChatMessageBoxSettingsBuilder> configurator) {
            configurator(new ChatMessageBoxSettingsBuilder(container.MessageBox));
            return this;
        }

        public ChatBuilder MessageContentTemplateHandler(string value) {
            container.MessageContentTemplateHandler = value;
            return this;
        }

        public ChatBuilder MessageContentTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.MessageContentTemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// The builder type repeats "Settings" in its name and is used as it stands. It wraps the
        /// Chat's existing MessageStatusSettings object.
        /// </summary>
        public ChatBuilder MessageStatusSettings(Action<ChatMessageStatusSettingsSettingsBuilder> configurator) {
            configurator(new ChatMessageStatusSettingsSettingsBuilder(container.MessageStatusSettings));
            return this;
        }

        public ChatBuilder MessageStatusTemplateHandler(string value) {
            container.MessageStatusTemplateHandler = value;
            return this;
        }

        public ChatBuilder MessageStatusTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.MessageStatusTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ChatBuilder MessageBoxTemplateHandler(string value) {
            container.MessageBoxTemplateHandler = value;
            return this;
        }

        public ChatBuilder MessageBoxTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.MessageBoxTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ChatBuilder MessageTimeFormat(string value) {
            container.MessageTimeFormat = value;
            return this;
        }

        /// <summary>
        /// Same collection-wrapping pattern as MessageActions, but over the separate
        /// MessageToolbarActions collection.
        /// </summary>
        public ChatBuilder MessageToolbarActions(Action<ChatMessageToolbarActionFactory> configurator) {
            configurator(new ChatMessageToolbarActionFactory(container.MessageToolbarActions));
            return this;
        }

        public ChatBuilder NoDataTemplateHandler(string value) {
            container.NoDataTemplateHandler = value;
            return this;
        }

        public ChatBuilder NoDataTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.NoDataTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ChatBuilder ScrollToBottomButton(bool value) {
            container.ScrollToBottomButton = value;
            return this;
        }

        /// <summary>
        /// A double stored as given. No conversion or clamping is done here.
        /// </summary>
        public ChatBuilder AutoScrollThreshold(double value) {
            container.AutoScrollThreshold = value;
            return this;
        }

        public ChatBuilder ShowAvatar(bool value) {
            container.ShowAvatar = value;
            return this;
        }

        public ChatBuilder ShowUsername(bool value) {
            container.ShowUsername = value;
            return this;
        }

        public ChatBuilder SkipSanitization(bool value) {
            container.SkipSanitization = value;
            return this;
        }

        public ChatBuilder ReplyToIdField(string value) {
            container.ReplyToIdField = value;
            return this;
        }

        /// <summary>
        /// Writes to ReceiverMessageSettings only. AuthorMessageSettings is untouched even though
        /// both use ChatMessageSettingsBuilder.
        /// </summary>
        public ChatBuilder ReceiverMessageSettings(Action<ChatMessageSettingsBuilder> configurator) {
            configurator(new ChatMessageSettingsBuilder(container.ReceiverMessageSettings));
            return this;
        }

        /// <summary>
        /// Like FileAttachment(bool), this changes only Enabled on the existing SpeechToText
        /// object.
        /// </summary>
        public ChatBuilder SpeechToText(bool enabled) {
            container.SpeechToText.Enabled = enabled;
            return this;
        }

        /// <summary>
        /// Forces Enabled to true before the lambda runs. A preceding SpeechToText(false) is
        /// therefore overridden.
        /// </summary>
        public ChatBuilder SpeechToText(Action<ChatSpeechToTextSettingsBuilder> configurator) {
            container.SpeechToText.Enabled = true;
            configurator(new ChatSpeechToTextSettingsBuilder(container.SpeechToText));
            return this;
        }

        /// <summary>
        /// Takes the same SuggestionsLayoutMode enum as SuggestionsLayoutMode(), but writes the
        /// separate SuggestedActionsLayoutMode property. Setting one leaves the other unchanged.
        /// </summary>
        public ChatBuilder SuggestedActionsLayoutMode(SuggestionsLayoutMode value) {
            container.SuggestedActionsLayoutMode = value;
            return this;
        }

        public ChatBuilder SuggestedActionsScrollable(bool value) {
            container.SuggestedActionsScrollable = value;
            return this;
        }

        /// <summary>
        /// Suggestions from repeated calls are added through a factory over the Chat's one
        /// Suggestions collection.
        /// </summary>
        public ChatBuilder Suggestions(Action<ChatSuggestionFactory> configurator) {
            configurator(new ChatSuggestionFactory(container.Suggestions));
            return this;
        }

        public ChatBuilder SuggestionsBehavior(ChatSuggestionsBehavior value) {
            container.SuggestionsBehavior = value;
            return this;
        }

        public ChatBuilder SuggestionsLayoutMode(SuggestionsLayoutMode value) {
            container.SuggestionsLayoutMode = value;
            return this;
        }

        public ChatBuilder SuggestionsScrollable(bool value) {
            container.SuggestionsScrollable = value;
            return this;
        }

        public ChatBuilder TextField(string value) {
            container.TextField = value;
            return this;
        }

        public ChatBuilder StatusField(string value) {
            container.StatusField = value;
            return this;
        }

        public ChatBuilder TimestampField(string value) {
            container.TimestampField = value;
            return this;
        }

        public ChatBuilder TimestampVisibility(ChatTimestampVisibility value) {
            container.TimestampVisibility = value;
            return this;
        }

        public ChatBuilder UserStatusTemplateHandler(string value) {
            container.UserStatusTemplateHandler = value;
            return this;
        }

        public ChatBuilder UserStatusTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.UserStatusTemplateHandler = template.ToHtmlString();
            return this;
        }

        public ChatBuilder Width(string value) {
            container.Width = value;
            return this;
        }

        public ChatBuilder Dir(TextDirection value) {
            container.Dir = value;
            return this;
        }

        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases.")]
        public ChatBuilder User(Action<ChatUserSettingsBuilder> configurator) {
            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases.")]
        public ChatBuilder Toolbar(Action<ChatToolbarSettingsBuilder> configurator) {
            return this;
        }
        /// <summary>
        /// ToList copies the items into a new list at call time, so a deferred query is enumerated
        /// once here and later changes to the source are not seen. A null argument throws
        /// ArgumentNullException, and each call replaces the previous Data.
        /// </summary>
        public ChatBuilder BindTo(IEnumerable<ChatMessage> data)
        {
            Component.DataSource.Data = data.ToList();

            return this;
        }

        public ChatBuilder DataSource(Action<DataSourceBuilder<object>> configurator)
        {
            // Besides the Chat's DataSource object, the sub-builder also receives the component's
            // ViewContext and UrlGenerator, which it is constructed with here.
            configurator(new DataSourceBuilder<object>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));

            return this;
        }
        public ChatBuilder DataSource(string dataSourceId)
        {
            // Sets only DataSourceId and leaves the DataSource object and any data assigned by
            // BindTo as they were.
            Component.DataSourceId = dataSourceId;

            return this;
        }

        public ChatBuilder MessageWidthMode(ChatMessageWidth mode) {
            Component.MessageWidthMode = mode;
            return this;
        }
        public ChatBuilder Events(Action<ChatEventBuilder> configurator) {
            // The event builder writes straight into the component's Events dictionary, so
            // handlers registered in separate Events calls are all kept in that dictionary.
            configurator(new ChatEventBuilder(Component.Events));
            return this;
        }
        public ChatBuilder HeaderItems(Action<AppBarItemFactory> configurator) {
            // Header items are added through an AppBarItemFactory over the component's HeaderItems
            // collection.
            configurator(new AppBarItemFactory(Component.HeaderItems));
            return this;
        }

        [System.Obsolete("FilesTemplateId is obsolete. Please use FilesTemplateHandler or FilesTemplate instead.")]
public ChatBuilder FilesTemplateId(string templateId)
        {
            // Writes FilesTemplateId, a property separate from FilesTemplateHandler. Setting one
            // does not clear the other, so both may hold values at once.
            Component.FilesTemplateId = templateId;
            return this;
        }
        public ChatBuilder FilesTemplateHandler(string templateHandler)
        {
            Component.FilesTemplateHandler = templateHandler;
            return this;
        }
        public ChatBuilder FilesTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Shares FilesTemplateHandler with the string overload. The later of the two calls
            // decides the stored value.
            Component.FilesTemplateHandler = template.ToHtmlString();
            return this;
        }

        [System.Obsolete("MessageGroupTemplateId is obsolete. Please use MessageGroupTemplateHandler or MessageGroupTemplate instead.")]
public ChatBuilder MessageGroupTemplateId(string templateId)
        {
            // Like the other ...TemplateId members, this writes its own property and leaves
            // MessageGroupTemplateHandler untouched.
            Component.MessageGroupTemplateId = templateId;
            return this;
        }
        public ChatBuilder MessageGroupTemplateHandler(string templateHandler)
        {
            Component.MessageGroupTemplateHandler = templateHandler;
            return this;
        }
        public ChatBuilder MessageGroupTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Rendered once at call time into MessageGroupTemplateHandler, overwriting any handler
            // string set earlier.
            Component.MessageGroupTemplateHandler = template.ToHtmlString();
            return this;
        }

        [System.Obsolete("MessageReferenceTemplateId is obsolete. Please use MessageReferenceTemplateHandler or MessageReferenceTemplate instead.")]
public ChatBuilder MessageReferenceTemplateId(string templateId)
        {
            // Separate from MessageReferenceTemplateHandler, which neither overload below clears.
            Component.MessageReferenceTemplateId = templateId;
            return this;
        }
        public ChatBuilder MessageReferenceTemplateHandler(string templateHandler)
        {
            Component.MessageReferenceTemplateHandler = templateHandler;
            return this;
        }
        public ChatBuilder MessageReferenceTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Overwrites whatever MessageReferenceTemplateHandler set, and the reverse holds if
            // the handler overload runs later.
            Component.MessageReferenceTemplateHandler = template.ToHtmlString();
            return this;
        }

        [System.Obsolete("MessageTemplateId is obsolete. Please use MessageTemplateHandler or MessageTemplate instead.")]
public ChatBuilder MessageTemplateId(string templateId)
        {
            // Writes MessageTemplateId only. MessageTemplateHandler keeps its current value.
            Component.MessageTemplateId = templateId;
            return this;
        }
        public ChatBuilder MessageTemplateHandler(string templateHandler)
        {
            Component.MessageTemplateHandler = templateHandler;
            return this;
        }
        public ChatBuilder MessageTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Last write between this and MessageTemplateHandler wins, because both assign
            // MessageTemplateHandler.
            Component.MessageTemplateHandler = template.ToHtmlString();
            return this;
        }

        [System.Obsolete("SuggestedActionsTemplateId is obsolete. Please use SuggestedActionsTemplateHandler or SuggestedActionsTemplate instead.")]
public ChatBuilder SuggestedActionsTemplateId(string templateId)
        {
            // Independent of SuggestedActionsTemplateHandler. Neither member resets the other.
            Component.SuggestedActionsTemplateId = templateId;
            return this;
        }
        public ChatBuilder SuggestedActionsTemplateHandler(string templateHandler)
        {
            Component.SuggestedActionsTemplateHandler = templateHandler;
            return this;
        }
        public ChatBuilder SuggestedActionsTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Stores the rendered string in SuggestedActionsTemplateHandler, the same property the
            // string overload writes.
            Component.SuggestedActionsTemplateHandler = template.ToHtmlString();
            return this;
        }

        [System.Obsolete("SuggestionsTemplateId is obsolete. Please use SuggestionsTemplateHandler or SuggestionsTemplate instead.")]
public ChatBuilder SuggestionsTemplateId(string templateId)
        {
            // Writes SuggestionsTemplateId alone. The handler property is a different member of
            // the Chat.
            Component.SuggestionsTemplateId = templateId;
            return this;
        }
        public ChatBuilder SuggestionsTemplateHandler(string templateHandler)
        {
            Component.SuggestionsTemplateHandler = templateHandler;
            return this;
        }
        public ChatBuilder SuggestionsTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Overwrites SuggestionsTemplateHandler with the rendered template. A later
            // SuggestionsTemplateHandler call would replace it again.
            Component.SuggestionsTemplateHandler = template.ToHtmlString();
            return this;
        }

        [System.Obsolete("TimestampTemplateId is obsolete. Please use TimestampTemplateHandler or TimestampTemplate instead.")]
public ChatBuilder TimestampTemplateId(string templateId)
        {
            // Writes TimestampTemplateId, separate from TimestampTemplateHandler.
            Component.TimestampTemplateId = templateId;
            return this;
        }
        public ChatBuilder TimestampTemplateHandler(string templateHandler)
        {
            Component.TimestampTemplateHandler = templateHandler;
            return this;
        }
        public ChatBuilder TimestampTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Shares TimestampTemplateHandler with the string overload, and the later call wins.
            Component.TimestampTemplateHandler = template.ToHtmlString();
            return this;
        }
    }
}
