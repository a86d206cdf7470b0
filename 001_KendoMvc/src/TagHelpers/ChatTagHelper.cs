/*
 * Renders a kendo-chat tag as a div and emits the script that initializes a Chat widget with the
 * options gathered from the tag's attributes and child tags. ProcessAsync first renders the child
 * content. During that step, child tags such as message-actions and message-toolbar-actions assign
 * themselves to this tag's properties, and the base processing follows. WriteHtml outputs a div
 * carrying only the id and name, and GetInitializationScript passes Serialize() to the
 * initializer. SerializeSettings builds the option dictionary on top of the base settings, adding
 * a key only for a value that is set, and SerializeEvents does the same for client event handlers.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Represents the &lt;kendo-chat&gt; tag helper; its child tags fill the nested settings.
    /// </summary>
    [HtmlTargetElement("kendo-chat")]
    [RestrictChildren("action-button", "file-attachment", "message-box", "author-message-settings", "receiver-message-settings",
        "message-status-settings", "speech-to-text", "pinned-messages", "file-actions", "message-actions", "message-toolbar-actions", "datasource")]
    public class ChatTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>
    {
        /// <summary>
        /// The generator is passed to the base and used as Generator in WriteHtml.
        /// </summary>
        public ChatTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        /// <summary>
        /// Not bound from an attribute. SerializeSettings uses it for dataSource only when
        /// DatasourceId has no value.
        /// </summary>
        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource { get; set; }

        /// <summary>
        /// When set, this is sent as the plain dataSource string in place of the nested Datasource.
        /// </summary>
        public string DatasourceId { get; set; }

        /// <summary>
        /// Nullable options are sent only when assigned. An explicit false such as
        /// auto-bind="false" still produces its key, while an unset one adds none.
        /// </summary>
        public bool? AllowMessageCollapse { get; set; }

        /// <summary>
        /// String options, including the ...Field names, are sent only when HasValue() reports a
        /// value.
        /// </summary>
        public string AttachmentLayoutField { get; set; }

        public string AttachmentsField { get; set; }

        public bool? AutoBind { get; set; }

        public bool? AutoAssignId { get; set; }

        /// <summary>
        /// AuthorId is a value, not a field name like the ...Field properties around it, and it is
        /// sent as authorId.
        /// </summary>
        public string AuthorId { get; set; }

        public string AuthorIdField { get; set; }

        public string AuthorImageAltTextField { get; set; }

        public string AuthorImageUrlField { get; set; }

        public string AuthorNameField { get; set; }

        /// <summary>
        /// Sent as pageSize when assigned, so zero counts as a value and is sent.
        /// </summary>
        public double? PageSize { get; set; }

        public double? EndlessScrollDebounceDelay { get; set; }

        public string FailedField { get; set; }

        public string FilesField { get; set; }

        /// <summary>
        /// Height and Width are strings, so a value like "600px" or "50%" is sent exactly as
        /// written.
        /// </summary>
        public string Height { get; set; }

        public string IdField { get; set; }

        public string IsDeletedField { get; set; }

        public string IsPinnedField { get; set; }

        public string IsTypingField { get; set; }

        public bool? Loading { get; set; }

        public string MessageTimeFormat { get; set; }

        public bool? ScrollToBottomButton { get; set; }

        /// <summary>
        /// AutoScrollThreshold and EndlessScrollDebounceDelay are doubles sent as given. No range
        /// is checked here, so zero or negative values pass through.
        /// </summary>
        public double? AutoScrollThreshold { get; set; }

        public bool? ShowAvatar { get; set; }

        public bool? ShowUsername { get; set; }

        public bool? SkipSanitization { get; set; }

        public string ReplyToIdField { get; set; }

        public bool? SuggestedActionsScrollable { get; set; }

        public bool? SuggestionsScrollable { get; set; }

        public string TextField { get; set; }

        public string StatusField { get; set; }

        public string TimestampField { get; set; }

        public string Width { get; set; }

        public ChatAttachmentLayout? AttachmentLayout { get; set; }

        public ChatScrollMode? ScrollMode { get; set; }

        public ChatFilesLayout? FilesLayoutMode { get; set; }

        /// <summary>
        /// SuggestedActionsLayoutMode and SuggestionsLayoutMode share the SuggestionsLayoutMode
        /// enum but are sent under separate keys.
        /// </summary>
        public SuggestionsLayoutMode? SuggestedActionsLayoutMode { get; set; }

        public ChatSuggestionsBehavior? SuggestionsBehavior { get; set; }

        public SuggestionsLayoutMode? SuggestionsLayoutMode { get; set; }

        public ChatTimestampVisibility? TimestampVisibility { get; set; }

        public ChatMessageWidth? MessageWidthMode { get; set; }

        /// <summary>
        /// Each ...TemplateHandler names a handler. SerializeSettings wraps it with CreateHandler
        /// and stores it under the key without the Handler suffix; for example,
        /// HeaderTemplateHandler goes to headerTemplate.
        /// </summary>
        public string AttachmentTemplateHandler { get; set; }

        public string HeaderTemplateHandler { get; set; }

        public string MessageContentTemplateHandler { get; set; }

        public string MessageStatusTemplateHandler { get; set; }

        public string MessageBoxTemplateHandler { get; set; }

        public string NoDataTemplateHandler { get; set; }

        public string UserStatusTemplateHandler { get; set; }

        public string FilesTemplateHandler { get; set; }

        /// <summary>
        /// MessageGroupTemplateHandler and MessageReferenceTemplateHandler are independent of
        /// MessageTemplateHandler, and each goes to its own key.
        /// </summary>
        public string MessageGroupTemplateHandler { get; set; }

        public string MessageReferenceTemplateHandler { get; set; }

        public string MessageTemplateHandler { get; set; }

        public string SuggestedActionsTemplateHandler { get; set; }

        public string SuggestionsTemplateHandler { get; set; }

        public string TimestampTemplateHandler { get; set; }

        /// <summary>
        /// The nested settings properties are not bound from attributes. SerializeSettings
        /// serializes each one that is non-null.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatActionButtonSettingsTagHelper ActionButton { get; set; }

        [HtmlAttributeNotBound]
        public ChatFileAttachmentSettingsTagHelper FileAttachment { get; set; }

        [HtmlAttributeNotBound]
        public ChatMessageBoxSettingsTagHelper MessageBox { get; set; }

        /// <summary>
        /// AuthorMessageSettings and ReceiverMessageSettings share one settings type and differ
        /// only in the key they are sent under.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageSettingsTagHelper AuthorMessageSettings { get; set; }

        [HtmlAttributeNotBound]
        public ChatMessageSettingsTagHelper ReceiverMessageSettings { get; set; }

        [HtmlAttributeNotBound]
        public ChatMessageStatusSettingsSettingsTagHelper MessageStatusSettings { get; set; }

        [HtmlAttributeNotBound]
        public ChatSpeechToTextSettingsTagHelper SpeechToText { get; set; }

        /// <summary>
        /// Serialized from its PinnedMessages list; when it is null or the list is empty,
        /// pinnedMessages is left out.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatPinnedMessagesTagHelper PinnedMessages { get; set; }

        /// <summary>
        /// Serialized from its FileActions list; when it is null or the list is empty, fileActions
        /// is left out.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatFileActionsTagHelper FileActions { get; set; }

        /// <summary>
        /// Set by ChatMessageActionsTagHelper.AddSelfToParent when a message-actions child finds
        /// this tag in the context. It stays null when the tag has no such child.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageActionsTagHelper MessageActions { get; set; }

        /// <summary>
        /// Set by ChatMessageToolbarActionsTagHelper.AddSelfToParent when a message-toolbar-actions
        /// child finds this tag in the context. It stays null when the tag has no such child.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageToolbarActionsTagHelper MessageToolbarActions { get; set; }

        /// <summary>
        /// The On... properties name client-side handlers. SerializeEvents wraps each one that is
        /// set with CreateHandler under its camel-cased event name; for example, OnSendMessage goes
        /// to sendMessage.
        /// </summary>
        public string OnSendMessage { get; set; }

        public string OnInput { get; set; }

        public string OnActionClick { get; set; }

        public string OnToolClick { get; set; }

        public string OnFileMenuAction { get; set; }

        public string OnDownload { get; set; }

        public string OnContextMenuAction { get; set; }

        public string OnUnpin { get; set; }

        public string OnSuggestionClick { get; set; }

        public string OnToolbarAction { get; set; }

        public string OnMessageAction { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves to this tag while the content renders.
            await output.GetChildContentAsync();

            // Keep this after the await above, so the nested settings are already assigned when
            // the base processing runs.
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Only the div with its id and name is written here, and the options reach the page
        /// through the initialization script.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs first so that Id is available to GenerateTag.
            GenerateId(output);

            // An empty attribute dictionary is passed, so the generated div carries only what
            // GenerateTag derives from Id and Name.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());

            // On the page, the kendo-chat tag is replaced by a div.
            output.TagName = "div";
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // The widget name "Chat" and the full option dictionary from Serialize() go to the
            // initializer together with Selector.
            return Initializer.Initialize(Selector, "Chat", Serialize());
        }

        public override IDictionary<string, object> Serialize()
        {
            // Returns the same dictionary that SerializeSettings builds; no extra keys are added
            // here.
            return SerializeSettings();
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Starts empty, so with no handler set the result is an empty dictionary.
            var events = new Dictionary<string, object>();

            // Each handler is added only when its name has a value, under the client event name in
            // camel case.
            if (OnSendMessage.HasValue())
            {
                events["sendMessage"] = CreateHandler(OnSendMessage);
            }

            if (OnInput.HasValue())
            {
                events["input"] = CreateHandler(OnInput);
            }

            if (OnActionClick.HasValue())
            {
                events["actionClick"] = CreateHandler(OnActionClick);
            }

            if (OnToolClick.HasValue())
            {
                events["toolClick"] = CreateHandler(OnToolClick);
            }

            if (OnFileMenuAction.HasValue())
            {
                events["fileMenuAction"] = CreateHandler(OnFileMenuAction);
            }

            if (OnDownload.HasValue())
            {
                events["download"] = CreateHandler(OnDownload);
            }

            if (OnContextMenuAction.HasValue())
            {
                events["contextMenuAction"] = CreateHandler(OnContextMenuAction);
            }

            if (OnUnpin.HasValue())
            {
                events["unpin"] = CreateHandler(OnUnpin);
            }

            if (OnSuggestionClick.HasValue())
            {
                events["suggestionClick"] = CreateHandler(OnSuggestionClick);
            }

            if (OnToolbarAction.HasValue())
            {
                events["toolbarAction"] = CreateHandler(OnToolbarAction);
            }

            if (OnMessageAction.HasValue())
            {
                events["messageAction"] = CreateHandler(OnMessageAction);
            }

            // The dictionary is returned even when empty, so callers never get null from this
            // method.
            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings, so any key added below overwrites a base key of the
            // same name.
            var settings = base.SerializeSettings();

            // Nullable options are tested with .HasValue and strings with the HasValue()
            // extension. For AllowMessageCollapse = false, the key allowMessageCollapse is still
            // written, with the value false.
            if (AllowMessageCollapse.HasValue)
            {
                settings["allowMessageCollapse"] = AllowMessageCollapse;
            }

            if (AttachmentLayoutField.HasValue())
            {
                settings["attachmentLayoutField"] = AttachmentLayoutField;
            }

            if (AttachmentsField.HasValue())
            {
                settings["attachmentsField"] = AttachmentsField;
            }

            if (AutoBind.HasValue)
            {
                settings["autoBind"] = AutoBind;
            }

            if (AutoAssignId.HasValue)
            {
                settings["autoAssignId"] = AutoAssignId;
            }

            if (AuthorId.HasValue())
            {
                settings["authorId"] = AuthorId;
            }

            if (AuthorIdField.HasValue())
            {
                settings["authorIdField"] = AuthorIdField;
            }

            if (AuthorImageAltTextField.HasValue())
            {
                settings["authorImageAltTextField"] = AuthorImageAltTextField;
            }

            if (AuthorImageUrlField.HasValue())
            {
                settings["authorImageUrlField"] = AuthorImageUrlField;
            }

            if (AuthorNameField.HasValue())
            {
                settings["authorNameField"] = AuthorNameField;
            }

            // Example: page-size="20" gives pageSize 20, while leaving the attribute out writes no
            // pageSize key.
            if (PageSize.HasValue)
            {
                settings["pageSize"] = PageSize;
            }

            if (EndlessScrollDebounceDelay.HasValue)
            {
                settings["endlessScrollDebounceDelay"] = EndlessScrollDebounceDelay;
            }

            if (FailedField.HasValue())
            {
                settings["failedField"] = FailedField;
            }

            if (FilesField.HasValue())
            {
                settings["filesField"] = FilesField;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            if (IdField.HasValue())
            {
                settings["idField"] = IdField;
            }

            if (IsDeletedField.HasValue())
            {
                settings["isDeletedField"] = IsDeletedField;
            }

            if (IsPinnedField.HasValue())
            {
                settings["isPinnedField"] = IsPinnedField;
            }

            if (IsTypingField.HasValue())
            {
                settings["isTypingField"] = IsTypingField;
            }

            if (Loading.HasValue)
            {
                settings["loading"] = Loading;
            }

            if (MessageTimeFormat.HasValue())
            {
                settings["messageTimeFormat"] = MessageTimeFormat;
            }

            if (ScrollToBottomButton.HasValue)
            {
                settings["scrollToBottomButton"] = ScrollToBottomButton;
            }

            if (AutoScrollThreshold.HasValue)
            {
                settings["autoScrollThreshold"] = AutoScrollThreshold;
            }

            if (ShowAvatar.HasValue)
            {
                settings["showAvatar"] = ShowAvatar;
            }

            if (ShowUsername.HasValue)
            {
                settings["showUsername"] = ShowUsername;
            }

            if (SkipSanitization.HasValue)
            {
                settings["skipSanitization"] = SkipSanitization;
            }

            if (ReplyToIdField.HasValue())
            {
                settings["replyToIdField"] = ReplyToIdField;
            }

            if (SuggestedActionsScrollable.HasValue)
            {
                settings["suggestedActionsScrollable"] = SuggestedActionsScrollable;
            }

            if (SuggestionsScrollable.HasValue)
            {
                settings["suggestionsScrollable"] = SuggestionsScrollable;
            }

            if (TextField.HasValue())
            {
                settings["textField"] = TextField;
            }

            if (StatusField.HasValue())
            {
                settings["statusField"] = StatusField;
            }

            if (TimestampField.HasValue())
            {
                settings["timestampField"] = TimestampField;
            }

            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            // Each enum option goes out through its Serialize() extension rather than as the raw
            // enum value, and only when the nullable has a value.
            if (AttachmentLayout.HasValue)
            {
                settings["attachmentLayout"] = AttachmentLayout.Value.Serialize();
            }

            if (ScrollMode.HasValue)
            {
                settings["scrollMode"] = ScrollMode.Value.Serialize();
            }

            if (FilesLayoutMode.HasValue)
            {
                settings["filesLayoutMode"] = FilesLayoutMode.Value.Serialize();
            }

            if (SuggestedActionsLayoutMode.HasValue)
            {
                settings["suggestedActionsLayoutMode"] = SuggestedActionsLayoutMode.Value.Serialize();
            }

            if (SuggestionsBehavior.HasValue)
            {
                settings["suggestionsBehavior"] = SuggestionsBehavior.Value.Serialize();
            }

            if (SuggestionsLayoutMode.HasValue)
            {
                settings["suggestionsLayoutMode"] = SuggestionsLayoutMode.Value.Serialize();
            }

            if (TimestampVisibility.HasValue)
            {
                settings["timestampVisibility"] = TimestampVisibility.Value.Serialize();
            }

            if (MessageWidthMode.HasValue)
            {
                settings["messageWidthMode"] = MessageWidthMode.Value.Serialize();
            }

            // Template handler names are wrapped with CreateHandler, as the events are, rather
            // than being sent as plain strings.
            if (AttachmentTemplateHandler.HasValue())
            {
                // Example: attachment-template-handler="onAttach" sets attachmentTemplate to
                // CreateHandler("onAttach").
                settings["attachmentTemplate"] = CreateHandler(AttachmentTemplateHandler);
            }

            if (HeaderTemplateHandler.HasValue())
            {
                settings["headerTemplate"] = CreateHandler(HeaderTemplateHandler);
            }

            if (MessageContentTemplateHandler.HasValue())
            {
                settings["messageContentTemplate"] = CreateHandler(MessageContentTemplateHandler);
            }

            if (MessageStatusTemplateHandler.HasValue())
            {
                settings["messageStatusTemplate"] = CreateHandler(MessageStatusTemplateHandler);
            }

            if (MessageBoxTemplateHandler.HasValue())
            {
                settings["messageBoxTemplate"] = CreateHandler(MessageBoxTemplateHandler);
            }

            if (NoDataTemplateHandler.HasValue())
            {
                settings["noDataTemplate"] = CreateHandler(NoDataTemplateHandler);
            }

            if (UserStatusTemplateHandler.HasValue())
            {
                settings["userStatusTemplate"] = CreateHandler(UserStatusTemplateHandler);
            }

            if (FilesTemplateHandler.HasValue())
            {
                settings["filesTemplate"] = CreateHandler(FilesTemplateHandler);
            }

            if (MessageGroupTemplateHandler.HasValue())
            {
                settings["messageGroupTemplate"] = CreateHandler(MessageGroupTemplateHandler);
            }

            if (MessageReferenceTemplateHandler.HasValue())
            {
                settings["messageReferenceTemplate"] = CreateHandler(MessageReferenceTemplateHandler);
            }

            if (MessageTemplateHandler.HasValue())
            {
                settings["messageTemplate"] = CreateHandler(MessageTemplateHandler);
            }

            if (SuggestedActionsTemplateHandler.HasValue())
            {
                settings["suggestedActionsTemplate"] = CreateHandler(SuggestedActionsTemplateHandler);
            }

            if (SuggestionsTemplateHandler.HasValue())
            {
                settings["suggestionsTemplate"] = CreateHandler(SuggestionsTemplateHandler);
            }

            if (TimestampTemplateHandler.HasValue())
            {
                settings["timestampTemplate"] = CreateHandler(TimestampTemplateHandler);
            }

            // Each nested settings object is serialized and added only when the result has at
            // least one entry, so a child tag that sets nothing adds no key.
            if (ActionButton != null)
            {
                // Serialize() is called only when the child tag exists, so a null ActionButton
                // never reaches it.
                var actionButton = ActionButton.Serialize();
                if (actionButton.Any())
                {
                    settings["actionButton"] = actionButton;
                }
            }

            // The tag switches the option on (as the builder's FileAttachment() does) unless enabled="false";
            // with no options set it is sent as `true`.
            if (FileAttachment != null && FileAttachment.Enabled != false)
            {
                // This block is reached when Enabled is true or unset, since the test is != false.
                // The (object) cast below lets the conditional yield either the dictionary or
                // true.
                var fileAttachment = FileAttachment.Serialize();
                settings["fileAttachment"] = fileAttachment.Any() ? (object)fileAttachment : true;
            }

            if (MessageBox != null)
            {
                var messageBox = MessageBox.Serialize();
                if (messageBox.Any())
                {
                    settings["messageBox"] = messageBox;
                }
            }

            if (AuthorMessageSettings != null)
            {
                var authorMessageSettings = AuthorMessageSettings.Serialize();
                if (authorMessageSettings.Any())
                {
                    settings["authorMessageSettings"] = authorMessageSettings;
                }
            }

            if (ReceiverMessageSettings != null)
            {
                var receiverMessageSettings = ReceiverMessageSettings.Serialize();
                if (receiverMessageSettings.Any())
                {
                    settings["receiverMessageSettings"] = receiverMessageSettings;
                }
            }

            if (MessageStatusSettings != null)
            {
                var messageStatusSettings = MessageStatusSettings.Serialize();
                if (messageStatusSettings.Any())
                {
                    settings["messageStatusSettings"] = messageStatusSettings;
                }
            }

            // The tag switches the option on (as the builder's SpeechToText() does) unless enabled="false";
            // with no options set it is sent as `true`.
            if (SpeechToText != null && SpeechToText.Enabled != false)
            {
                var speechToText = SpeechToText.Serialize();
                settings["speechToText"] = speechToText.Any() ? (object)speechToText : true;
            }

            // Collections are written only when they hold at least one item, and each item becomes
            // its own dictionary through Serialize().
            if (PinnedMessages != null && PinnedMessages.PinnedMessages.Any())
            {
                // Select is deferred, so the items are serialized when the settings sequence is
                // enumerated, not at this line.
                settings["pinnedMessages"] = PinnedMessages.PinnedMessages.Select(item => item.Serialize());
            }

            if (FileActions != null && FileActions.FileActions.Any())
            {
                settings["fileActions"] = FileActions.FileActions.Select(item => item.Serialize());
            }

            // Example: a message-actions tag with two message-action children gives messageActions
            // as a sequence of two dictionaries, in the order the items were added.
            if (MessageActions != null && MessageActions.MessageActions.Any())
            {
                settings["messageActions"] = MessageActions.MessageActions.Select(item => item.Serialize());
            }

            if (MessageToolbarActions != null && MessageToolbarActions.MessageToolbarActions.Any())
            {
                settings["messageToolbarActions"] = MessageToolbarActions.MessageToolbarActions.Select(item => item.Serialize());
            }

            // The id takes precedence: with datasource-id="ds1", the dataSource key is the string
            // "ds1" and any nested Datasource is ignored.
            if (DatasourceId.HasValue())
            {
                settings["dataSource"] = DatasourceId;
            }
            else if (Datasource != null)
            {
                // The nested data source settings are serialized into their own dictionary under
                // the same dataSource key.
                settings["dataSource"] = Datasource.Serialize();
            }

            // Keys appear only for options that are set, so a kendo-chat tag with no attributes or
            // children yields just the base settings.
            return settings;
        }
    }
}
