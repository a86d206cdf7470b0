/*
 * Builds the server-side chat widget. It holds each option as a nullable or reference property,
 * writes its HTML through ChatHtmlBuilder, and writes an initialization script that passes the
 * result of Serialize to the script initializer. Serialize starts from the registered events and
 * adds a key only for each option that is set. It nests settings groups and lists only when they
 * are non-empty, turns template handlers or element ids into client handler descriptors, sends the
 * two toggle features only when enabled, and picks the data source by id or by its own settings.
 * Options are read when the script is written, so they must be set before then.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Defines the server-side Chat widget.
    /// </summary>
    public class Chat : WidgetBase
    {
        /// <summary>
        /// The base receives null as its third argument. The URL generator is only stored here, and
        /// the data source starts as a new DataSource that nothing else in this class replaces, so
        /// Serialize can read its members without a null check on DataSource itself.
        /// </summary>
        public Chat(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        /// <summary>
        /// The id of a data source defined elsewhere on the page; it wins over <see cref="DataSource"/>.
        /// </summary>
        public string DataSourceId { get; set; }

        /// <summary>
        /// Switched on by the builder; sent as its options, or as `true` when it has none; nothing is sent when it is off.
        /// </summary>
        public ChatFileAttachmentSettings FileAttachment { get; } = new ChatFileAttachmentSettings { Enabled = false };

        /// <summary>
        /// Switched on by the builder; sent as its options, or as `true` when it has none; nothing is sent when it is off.
        /// </summary>
        public ChatSpeechToTextSettings SpeechToText { get; } = new ChatSpeechToTextSettings { Enabled = false };

        /// <summary>
        /// Each nullable option below stays null until set, and Serialize writes a key only for
        /// those that hold a value. Leaving one unset therefore sends nothing, rather than a
        /// default such as false or 0.
        /// </summary>
        public bool? AllowMessageCollapse { get; set; }

        public ChatAttachmentLayout? AttachmentLayout { get; set; }

        public string AttachmentLayoutField { get; set; }

        public string AttachmentsField { get; set; }

        public bool? AutoBind { get; set; }

        public bool? AutoAssignId { get; set; }

        public string AuthorId { get; set; }

        public string AuthorIdField { get; set; }

        public string AuthorImageAltTextField { get; set; }

        public string AuthorImageUrlField { get; set; }

        public string AuthorNameField { get; set; }

        public ChatScrollMode? ScrollMode { get; set; }

        public double? PageSize { get; set; }

        public double? EndlessScrollDebounceDelay { get; set; }

        public string FailedField { get; set; }

        public string FilesField { get; set; }

        public ChatFilesLayout? FilesLayoutMode { get; set; }

        public string Height { get; set; }

        public string IdField { get; set; }

        public string IsDeletedField { get; set; }

        public string IsPinnedField { get; set; }

        public string IsTypingField { get; set; }

        public bool? Loading { get; set; }

        public string MessageTimeFormat { get; set; }

        public bool? ScrollToBottomButton { get; set; }

        public double? AutoScrollThreshold { get; set; }

        public bool? ShowAvatar { get; set; }

        public bool? ShowUsername { get; set; }

        public bool? SkipSanitization { get; set; }

        public string ReplyToIdField { get; set; }

        public SuggestionsLayoutMode? SuggestedActionsLayoutMode { get; set; }

        public bool? SuggestedActionsScrollable { get; set; }

        public ChatSuggestionsBehavior? SuggestionsBehavior { get; set; }

        public SuggestionsLayoutMode? SuggestionsLayoutMode { get; set; }

        public bool? SuggestionsScrollable { get; set; }

        public string TextField { get; set; }

        public string StatusField { get; set; }

        public string TimestampField { get; set; }

        public ChatTimestampVisibility? TimestampVisibility { get; set; }

        public string Width { get; set; }

        public TextDirection? Dir { get; set; }

        public ChatMessageWidth? MessageWidthMode { get; set; }

        /// <summary>
        /// The settings objects and lists from here on are created with the widget and have no
        /// setter, so they are never null. Callers add to them in place, and Serialize nests each
        /// one only when it is non-empty.
        /// </summary>
        public ChatActionButtonSettings ActionButton { get; } = new ChatActionButtonSettings();

        public ChatMessageSettings AuthorMessageSettings { get; } = new ChatMessageSettings();

        public ChatMessagesSettings Messages { get; } = new ChatMessagesSettings();

        public ChatMessageBoxSettings MessageBox { get; } = new ChatMessageBoxSettings();

        public ChatMessageStatusSettingsSettings MessageStatusSettings { get; } = new ChatMessageStatusSettingsSettings();

        public ChatMessageSettings ReceiverMessageSettings { get; } = new ChatMessageSettings();

        public List<ChatPinnedMessage> PinnedMessages { get; } = new List<ChatPinnedMessage>();

        public List<ChatFileAction> FileActions { get; } = new List<ChatFileAction>();

        public List<ChatMessageAction> MessageActions { get; } = new List<ChatMessageAction>();

        public List<ChatMessageToolbarAction> MessageToolbarActions { get; } = new List<ChatMessageToolbarAction>();

        public List<ChatSuggestion> Suggestions { get; } = new List<ChatSuggestion>();

        public List<AppBarItem> HeaderItems { get; } = new List<AppBarItem>();

        /// <summary>
        /// Templates can be given as the name of a client handler. For the seven templates that
        /// also have an Id property, Serialize prefers the handler and falls back to the element
        /// id; the other seven take a handler only.
        /// </summary>
        public string AttachmentTemplateHandler { get; set; }

        public string HeaderTemplateHandler { get; set; }

        public string MessageContentTemplateHandler { get; set; }

        public string MessageStatusTemplateHandler { get; set; }

        public string MessageBoxTemplateHandler { get; set; }

        public string NoDataTemplateHandler { get; set; }

        public string UserStatusTemplateHandler { get; set; }

        /// <summary>
        /// Id of a page element whose HTML serves as the files template when no
        /// FilesTemplateHandler is set.
        /// </summary>
        public string FilesTemplateId { get; set; }

        public string FilesTemplateHandler { get; set; }

        public string MessageGroupTemplateId { get; set; }

        public string MessageGroupTemplateHandler { get; set; }

        public string MessageReferenceTemplateId { get; set; }

        public string MessageReferenceTemplateHandler { get; set; }

        public string MessageTemplateId { get; set; }

        public string MessageTemplateHandler { get; set; }

        public string SuggestedActionsTemplateId { get; set; }

        public string SuggestedActionsTemplateHandler { get; set; }

        public string SuggestionsTemplateId { get; set; }

        public string SuggestionsTemplateHandler { get; set; }

        public string TimestampTemplateId { get; set; }

        public string TimestampTemplateHandler { get; set; }

        /// <summary>
        /// The Chat initializer is written first and the base class output after it. Serialize is
        /// called at this point, so every option must be set before the widget writes its script.
        /// </summary>
        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Chat", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // A new dictionary is built from the registered events, so adding options never
            // changes Events itself. Options are added afterwards, so an option key equal to an
            // event name would replace that event.
            var json = new Dictionary<string, object>(Events);

            if (AllowMessageCollapse.HasValue)
            {
                // Flags are written whenever they hold a value, so an explicit false goes out as
                // well; the boxed value is a plain bool, not a nullable.
                json["allowMessageCollapse"] = AllowMessageCollapse;
            }

            if (AttachmentLayout.HasValue)
            {
                // Enum options are stored as whatever the Serialize extension returns for them,
                // not as the enum value.
                json["attachmentLayout"] = AttachmentLayout.Serialize();
            }

            if (AttachmentLayoutField.HasValue())
            {
                // A string option is written only when HasValue() holds for it; otherwise no key
                // appears.
                json["attachmentLayoutField"] = AttachmentLayoutField;
            }

            if (AttachmentsField.HasValue())
            {
                json["attachmentsField"] = AttachmentsField;
            }

            if (AutoBind.HasValue)
            {
                json["autoBind"] = AutoBind;
            }

            if (AutoAssignId.HasValue)
            {
                json["autoAssignId"] = AutoAssignId;
            }

            if (AuthorId.HasValue())
            {
                json["authorId"] = AuthorId;
            }

            if (AuthorIdField.HasValue())
            {
                json["authorIdField"] = AuthorIdField;
            }

            if (AuthorImageAltTextField.HasValue())
            {
                json["authorImageAltTextField"] = AuthorImageAltTextField;
            }

            if (AuthorImageUrlField.HasValue())
            {
                json["authorImageUrlField"] = AuthorImageUrlField;
            }

            if (AuthorNameField.HasValue())
            {
                json["authorNameField"] = AuthorNameField;
            }

            if (ScrollMode.HasValue)
            {
                json["scrollMode"] = ScrollMode.Serialize();
            }

            // Numbers are passed through with no range check here, so a zero or negative page size
            // or delay is sent like any other set value.
            if (PageSize.HasValue)
            {
                json["pageSize"] = PageSize;
            }

            if (EndlessScrollDebounceDelay.HasValue)
            {
                json["endlessScrollDebounceDelay"] = EndlessScrollDebounceDelay;
            }

            if (FailedField.HasValue())
            {
                json["failedField"] = FailedField;
            }

            if (FilesField.HasValue())
            {
                json["filesField"] = FilesField;
            }

            if (FilesLayoutMode.HasValue)
            {
                json["filesLayoutMode"] = FilesLayoutMode.Serialize();
            }

            // Height and Width are strings and go out unchanged, so any unit text is part of the
            // value.
            if (Height.HasValue())
            {
                json["height"] = Height;
            }

            if (IdField.HasValue())
            {
                json["idField"] = IdField;
            }

            if (IsDeletedField.HasValue())
            {
                json["isDeletedField"] = IsDeletedField;
            }

            if (IsPinnedField.HasValue())
            {
                json["isPinnedField"] = IsPinnedField;
            }

            if (IsTypingField.HasValue())
            {
                json["isTypingField"] = IsTypingField;
            }

            if (Loading.HasValue)
            {
                json["loading"] = Loading;
            }

            if (MessageTimeFormat.HasValue())
            {
                json["messageTimeFormat"] = MessageTimeFormat;
            }

            if (ScrollToBottomButton.HasValue)
            {
                json["scrollToBottomButton"] = ScrollToBottomButton;
            }

            if (AutoScrollThreshold.HasValue)
            {
                json["autoScrollThreshold"] = AutoScrollThreshold;
            }

            if (ShowAvatar.HasValue)
            {
                json["showAvatar"] = ShowAvatar;
            }

            if (ShowUsername.HasValue)
            {
                json["showUsername"] = ShowUsername;
            }

            if (SkipSanitization.HasValue)
            {
                json["skipSanitization"] = SkipSanitization;
            }

            if (ReplyToIdField.HasValue())
            {
                json["replyToIdField"] = ReplyToIdField;
            }

            if (SuggestedActionsLayoutMode.HasValue)
            {
                json["suggestedActionsLayoutMode"] = SuggestedActionsLayoutMode.Serialize();
            }

            if (SuggestedActionsScrollable.HasValue)
            {
                json["suggestedActionsScrollable"] = SuggestedActionsScrollable;
            }

            if (SuggestionsBehavior.HasValue)
            {
                json["suggestionsBehavior"] = SuggestionsBehavior.Serialize();
            }

            if (SuggestionsLayoutMode.HasValue)
            {
                json["suggestionsLayoutMode"] = SuggestionsLayoutMode.Serialize();
            }

            if (SuggestionsScrollable.HasValue)
            {
                json["suggestionsScrollable"] = SuggestionsScrollable;
            }

            if (TextField.HasValue())
            {
                json["textField"] = TextField;
            }

            if (StatusField.HasValue())
            {
                json["statusField"] = StatusField;
            }

            if (TimestampField.HasValue())
            {
                json["timestampField"] = TimestampField;
            }

            if (TimestampVisibility.HasValue)
            {
                json["timestampVisibility"] = TimestampVisibility.Serialize();
            }

            if (Width.HasValue())
            {
                json["width"] = Width;
            }

            if (Dir.HasValue)
            {
                json["dir"] = Dir.Serialize();
            }

            if (MessageWidthMode.HasValue)
            {
                json["messageWidthMode"] = MessageWidthMode.Serialize();
            }

            // Each settings group converts itself with ToJson and is stored only when that
            // dictionary has entries, so a group whose ToJson is empty adds no key.
            var actionButton = ActionButton.ToJson();
            if (actionButton.Any())
            {
                json["actionButton"] = actionButton;
            }

            // Author and receiver messages share a settings type but are separate instances, each
            // written under its own key.
            var authorMessageSettings = AuthorMessageSettings.ToJson();
            if (authorMessageSettings.Any())
            {
                json["authorMessageSettings"] = authorMessageSettings;
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            var messageBox = MessageBox.ToJson();
            if (messageBox.Any())
            {
                json["messageBox"] = messageBox;
            }

            var messageStatusSettings = MessageStatusSettings.ToJson();
            if (messageStatusSettings.Any())
            {
                json["messageStatusSettings"] = messageStatusSettings;
            }

            var receiverMessageSettings = ReceiverMessageSettings.ToJson();
            if (receiverMessageSettings.Any())
            {
                json["receiverMessageSettings"] = receiverMessageSettings;
            }

            // A list is sent only when it holds at least one item, so an empty list adds no key
            // instead of an empty array.
            if (PinnedMessages.Any())
            {
                json["pinnedMessages"] = PinnedMessages.ToJson();
            }

            if (FileActions.Any())
            {
                json["fileActions"] = FileActions.ToJson();
            }

            if (MessageActions.Any())
            {
                json["messageActions"] = MessageActions.ToJson();
            }

            if (MessageToolbarActions.Any())
            {
                json["messageToolbarActions"] = MessageToolbarActions.ToJson();
            }

            if (Suggestions.Any())
            {
                json["suggestions"] = Suggestions.ToJson();
            }

            if (HeaderItems.Any())
            {
                json["headerItems"] = HeaderItems.ToJson();
            }

            if (AttachmentTemplateHandler.HasValue())
            {
                // A handler template is stored as a ClientHandlerDescriptor holding the handler
                // name, not as the name string itself.
                json["attachmentTemplate"] = new ClientHandlerDescriptor { HandlerName = AttachmentTemplateHandler };
            }

            if (HeaderTemplateHandler.HasValue())
            {
                json["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = HeaderTemplateHandler };
            }

            if (MessageContentTemplateHandler.HasValue())
            {
                json["messageContentTemplate"] = new ClientHandlerDescriptor { HandlerName = MessageContentTemplateHandler };
            }

            if (MessageStatusTemplateHandler.HasValue())
            {
                json["messageStatusTemplate"] = new ClientHandlerDescriptor { HandlerName = MessageStatusTemplateHandler };
            }

            if (MessageBoxTemplateHandler.HasValue())
            {
                json["messageBoxTemplate"] = new ClientHandlerDescriptor { HandlerName = MessageBoxTemplateHandler };
            }

            if (NoDataTemplateHandler.HasValue())
            {
                json["noDataTemplate"] = new ClientHandlerDescriptor { HandlerName = NoDataTemplateHandler };
            }

            if (UserStatusTemplateHandler.HasValue())
            {
                json["userStatusTemplate"] = new ClientHandlerDescriptor { HandlerName = UserStatusTemplateHandler };
            }

            // Handler first, id second: when both are set the id is ignored, and when neither is
            // set no filesTemplate key is written.
            if (FilesTemplateHandler.HasValue())
            {
                json["filesTemplate"] = new ClientHandlerDescriptor { HandlerName = FilesTemplateHandler };
            }
            else if (FilesTemplateId.HasValue())
            {
                // The id is placed inside a jQuery expression that reads the element's HTML, e.g.
                // FilesTemplateId "filesTpl" gives jQuery('#filesTpl').html(), so the id must
                // match the element's id attribute exactly.
                json["filesTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", FilesTemplateId) };
            }

            // The same handler-before-id rule holds for this template and for each following
            // template that has an Id property.
            if (MessageGroupTemplateHandler.HasValue())
            {
                json["messageGroupTemplate"] = new ClientHandlerDescriptor { HandlerName = MessageGroupTemplateHandler };
            }
            else if (MessageGroupTemplateId.HasValue())
            {
                json["messageGroupTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", MessageGroupTemplateId) };
            }

            if (MessageReferenceTemplateHandler.HasValue())
            {
                json["messageReferenceTemplate"] = new ClientHandlerDescriptor { HandlerName = MessageReferenceTemplateHandler };
            }
            else if (MessageReferenceTemplateId.HasValue())
            {
                json["messageReferenceTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", MessageReferenceTemplateId) };
            }

            if (MessageTemplateHandler.HasValue())
            {
                json["messageTemplate"] = new ClientHandlerDescriptor { HandlerName = MessageTemplateHandler };
            }
            else if (MessageTemplateId.HasValue())
            {
                json["messageTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", MessageTemplateId) };
            }

            if (SuggestedActionsTemplateHandler.HasValue())
            {
                json["suggestedActionsTemplate"] = new ClientHandlerDescriptor { HandlerName = SuggestedActionsTemplateHandler };
            }
            else if (SuggestedActionsTemplateId.HasValue())
            {
                json["suggestedActionsTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", SuggestedActionsTemplateId) };
            }

            if (SuggestionsTemplateHandler.HasValue())
            {
                json["suggestionsTemplate"] = new ClientHandlerDescriptor { HandlerName = SuggestionsTemplateHandler };
            }
            else if (SuggestionsTemplateId.HasValue())
            {
                json["suggestionsTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", SuggestionsTemplateId) };
            }

            if (TimestampTemplateHandler.HasValue())
            {
                json["timestampTemplate"] = new ClientHandlerDescriptor { HandlerName = TimestampTemplateHandler };
            }
            else if (TimestampTemplateId.HasValue())
            {
                json["timestampTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TimestampTemplateId) };
            }

            // ToJson is called on both features even when they are off, because it is evaluated as
            // an argument. E.g. SpeechToText enabled with an empty ToJson writes speechToText as
            // true, while FileAttachment left at Enabled = false writes nothing even if it carries
            // options.
            WriteToggle(json, "fileAttachment", FileAttachment.Enabled, FileAttachment.ToJson());
            WriteToggle(json, "speechToText", SpeechToText.Enabled, SpeechToText.ToJson());

            // The id is sent as a plain string. Otherwise the inline data source is sent only when
            // it has data, a read URL or a type; a DataSource with none of those adds no
            // dataSource key, even if other settings on it are set. Transport and Read are
            // dereferenced without null checks, so both must be non-null.
            if (DataSourceId.HasValue())
            {
                json["dataSource"] = DataSourceId;
            }
            else if (DataSource.Data != null || DataSource.Transport.Read.Url.HasValue() || DataSource.Type.HasValue)
            {
                json["dataSource"] = DataSource.ToJson();
            }

            return json;
        }

        private static void WriteToggle(IDictionary<string, object> json, string key, bool enabled, IDictionary<string, object> options)
        {
            if (enabled)
            {
                // The cast gives both branches the common type object, so the stored value is
                // either the options dictionary or the boolean true.
                json[key] = options.Any() ? (object)options : true;
            }
        }

        /// <summary>
        /// The markup comes from a ChatHtmlBuilder built around this widget, and it is written
        /// before whatever the base class writes.
        /// </summary>
        protected override void WriteHtml(TextWriter writer)
        {
            new ChatHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
