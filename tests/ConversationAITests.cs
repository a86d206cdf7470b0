/*
 * Checks the HTML that the conversation and AI widgets render, each both through its fluent
 * builder and through a tree of tag helpers. Builder tests start from Kendo(), a widget factory
 * over the program's HtmlHelper, and call ToHtmlString. Tag tests wire tag helpers with Widget and
 * R and then await the runner's Run. Both paths use the program, view contexts and services that
 * TaskBoardTests exposes. The assertions match the JSON option text inside the initialization
 * script, where handler names appear unquoted and strings and enum values appear quoted.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Routing;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The conversation and AI family in a view of the program: each widget's Html.Kendo() builder and
    /// its &lt;kendo-...&gt; tag with child tags render the element and the initialization script
    /// with the settings set, and leave out what was not set.
    /// </summary>
    public class ConversationAITests
    {
        private static WidgetFactory Kendo()
        {
            // Starts every builder chain from the HtmlHelper of the program that TaskBoardTests
            // holds, the same program whose services the tag tests resolve.
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo();
        }

        private static T Widget<T>(T tag, string name) where T : TagHelperBase
        {
            // Gives a top-level widget tag its view context and the Name that the tag tests later
            // find as both id and name of the element, as in <div id="chat" name="chat">. The same
            // tag is returned so it can be passed straight to R.
            tag.ViewContext = TaskBoardTests.NewViewContext();
            tag.Name = name;
            return tag;
        }

        private static IKendoHtmlGenerator Generator
        {
            // Widget tag helpers take the HTML generator in their constructor; it is resolved from
            // the shared services on each read.
            get { return TaskBoardTests.Service<IKendoHtmlGenerator>(); }
        }

        private static TagHelperRunner R(TagHelper helper, string tag, params TagHelperRunner[] children)
        {
            // Builds one node of the tag tree: the helper, the element name it handles and its
            // child nodes in document order. Tests nest these calls to mirror the markup a view
            // would contain.
            return new TagHelperRunner { Helper = helper, Tag = tag, Children = children };
        }

        private static string Script(string id, string widget, string options)
        {
            // Builds the exact script a widget emits, for tests that compare the whole output. For
            // example, Script("ai", "AIPrompt", "{}") gives
            // <script>kendo.syncReady(function(){jQuery("#ai").kendoAIPrompt({});});</script>.
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public void Chat_renders_suggestions_actions_file_actions_and_toggles()
        {
            var html = Kendo().Chat()
                .Name("chat").AuthorId("me").MessageWidthMode(ChatMessageWidth.Full)
                .Suggestions(s => s.Add().Text("Hello"))
                .FileActions(f => f.Add().Name("save").Text("Save"))
                .MessageActions(a => a.Add().Name("reply").Icon(i => i.Name("undo")))
                .MessageToolbarActions(a => a.Add().Name("copy").Icon("copy"))
                .Messages(m => m.SendButton("Send"))
                .FileAttachment(true)
                .SpeechToText(s => s.Lang("en-US"))
                .Events(e => e.SendMessage("onSend"))
                .ToHtmlString();

            // The builder's element carries only the id, with no name attribute, and the script
            // follows it directly.
            Assert.StartsWith("<div id=\"chat\"></div><script>", html);
            // Event handlers go out as bare JavaScript names, while string settings such as
            // authorId are quoted.
            Assert.Contains("\"sendMessage\":onSend", html);
            Assert.Contains("\"authorId\":\"me\"", html);
            // The enum value ChatMessageWidth.Full is written as the lower-case string "full".
            Assert.Contains("\"messageWidthMode\":\"full\"", html);
            Assert.Contains("\"suggestions\":[{\"text\":\"Hello\"}]", html);
            Assert.Contains("\"fileActions\":[{\"name\":\"save\",\"text\":\"Save\"}]", html);
            // Inside an action, the icon key comes before name. An icon set by lambda becomes an
            // object, while one set by string stays a plain string.
            Assert.Contains("\"messageActions\":[{\"icon\":{\"name\":\"undo\"},\"name\":\"reply\"}]", html);
            Assert.Contains("\"messageToolbarActions\":[{\"icon\":\"copy\",\"name\":\"copy\"}]", html);
            Assert.Contains("\"messages\":{\"sendButton\":\"Send\"}", html);
            // FileAttachment(true) sends plain true rather than an options object.
            Assert.Contains("\"fileAttachment\":true", html);
            Assert.Contains("\"speechToText\":{\"lang\":\"en-US\"}", html);
            // Without BindTo or a data source, no dataSource key is written at all.
            Assert.DoesNotContain("dataSource", html);
        }

        [Fact]
        public void Chat_bound_to_messages_sends_them_with_client_field_names()
        {
            var html = Kendo().Chat().Name("chat")
                .BindTo(new[] { new ChatMessage { Id = "1", Text = "Hi", AuthorId = "me" } })
                .ToHtmlString();

            // Bound messages are serialized with camel-case client names, and the closing brackets
            // show that only the fields that were set appear.
            Assert.Contains("\"dataSource\":{\"data\":[{\"id\":\"1\",\"text\":\"Hi\",\"authorId\":\"me\"}]}", html);
        }

        [Fact]
        public async Task Chat_tag_renders_its_child_tags_and_switches_toggles_on()
        {
            // Gives much the same settings as the builder test, this time as attributes and child
            // tags. The string passed to R is the element name that each tag helper handles.
            var tree = R(Widget(new ChatTagHelper(Generator) { AuthorId = "me", OnSendMessage = "onSend" }, "chat"), "kendo-chat",
                R(new ChatFileActionsTagHelper(), "file-actions", R(new ChatFileActionTagHelper { Name = "save", Text = "Save" }, "file-action")),
                R(new ChatMessageActionsTagHelper(), "message-actions",
                    R(new ChatMessageActionTagHelper { Name = "reply" }, "message-action", R(new ChatMessageActionIconSettingsTagHelper { Name = "undo" }, "icon"))),
                R(new ChatMessageToolbarActionsTagHelper(), "message-toolbar-actions",
                    R(new ChatMessageToolbarActionTagHelper { Name = "copy", Icon = "copy" }, "message-toolbar-action")),
                R(new ChatFileAttachmentSettingsTagHelper(), "file-attachment"),
                R(new ChatSpeechToTextSettingsTagHelper { Lang = "en-US" }, "speech-to-text"));

            var html = await tree.Run();

            // Unlike the builder output, the tag output adds a name attribute equal to the id.
            Assert.StartsWith("<div id=\"chat\" name=\"chat\"></div><script>", html);
            Assert.Contains("\"sendMessage\":onSend", html);
            Assert.Contains("\"authorId\":\"me\"", html);
            Assert.Contains("\"fileActions\":[{\"name\":\"save\",\"text\":\"Save\"}]", html);
            Assert.Contains("\"messageActions\":[{\"icon\":{\"name\":\"undo\"},\"name\":\"reply\"}]", html);
            Assert.Contains("\"messageToolbarActions\":[{\"icon\":\"copy\",\"name\":\"copy\"}]", html);
            // An empty file-attachment tag switches the option on, giving true just as
            // FileAttachment(true) does.
            Assert.Contains("\"fileAttachment\":true", html);
            Assert.Contains("\"speechToText\":{\"lang\":\"en-US\"}", html);
        }

        [Fact]
        public async Task Chat_action_under_message_settings_keeps_its_icon_to_itself_and_switched_off_tags_send_nothing()
        {
            // An action nested under author-message-settings belongs to that settings object and
            // not to the widget's own messageActions.
            var tree = R(Widget(new ChatTagHelper(Generator), "chat"), "kendo-chat",
                R(new ChatMessageSettingsTagHelper(), "author-message-settings",
                    R(new ChatMessageSettingsMessageActionsTagHelper(), "message-actions",
                        R(new ChatMessageSettingsMessageActionTagHelper { Name = "edit" }, "message-action",
                            R(new ChatMessageMessageActionIconSettingsTagHelper { Name = "pencil" }, "icon")))),
                R(new ChatFileAttachmentSettingsTagHelper { Enabled = false }, "file-attachment"),
                R(new ChatSpeechToTextSettingsTagHelper { Enabled = false, Lang = "en-US" }, "speech-to-text"));

            var html = await tree.Run();

            Assert.Contains("\"authorMessageSettings\":{\"messageActions\":[{\"icon\":{\"name\":\"pencil\"},\"name\":\"edit\"}]}", html);
            // The nested copy is followed by a closing brace. This pattern would only match a copy
            // followed by another option, such as one placed at the widget level.
            Assert.DoesNotContain("\"messageActions\":[{\"icon\":{\"name\":\"pencil\"},\"name\":\"edit\"}],", html);
            // Tags with Enabled set to false drop their key entirely, even when other settings
            // such as Lang are given.
            Assert.DoesNotContain("fileAttachment", html);
            Assert.DoesNotContain("speechToText", html);
        }

        [Fact]
        public void AIPrompt_renders_views_outputs_and_output_actions()
        {
            var html = Kendo().AIPrompt()
                .Name("ai")
                .Views(v =>
                {
                    // A prompt view carries its own prompt commands, and buttonText and type are
                    // written before promptCommands.
                    v.Add().Type(ViewType.Prompt).ButtonText("Ask").PromptCommands(c => c.Add().Id("sum").Text("Summarize"));
                    // ViewTemplateId turns into the script expression jQuery('#tpl').html(), which
                    // reads the template element's markup on the client, so the value is unquoted.
                    v.Add().Type(ViewType.Output).ViewTemplateId("tpl");
                })
                .PromptOutputs(o => o.Add().Id("1").Prompt("Q").Output("A"))
                .OutputActions(a => { a.Copy(); a.Custom().Command("share").Text("Share").Type(ItemType.Button); })
                .ToolbarItems(t => t.Add().Icon("x").Click("onClose"))
                .Service("/ai")
                .ToHtmlString();

            // The AIPrompt builder, unlike the Chat builder, adds a data-role attribute to its
            // element.
            Assert.StartsWith("<div data-role=\"aiprompt\" id=\"ai\"></div>", html);
            Assert.Contains("\"views\":[{\"buttonText\":\"Ask\",\"type\":\"prompt\",\"promptCommands\":[{\"id\":\"sum\",\"text\":\"Summarize\"}]}," +
                "{\"type\":\"output\",\"viewTemplate\":jQuery('#tpl').html()}]", html);
            Assert.Contains("\"promptOutputs\":[{\"id\":\"1\",\"output\":\"A\",\"prompt\":\"Q\"}]", html);
            // Copy() adds an action holding only command "copy". Custom() carries whatever was set
            // on it, and ItemType.Button is written as "button".
            Assert.Contains("\"outputActions\":[{\"command\":\"copy\"},{\"command\":\"share\",\"text\":\"Share\",\"type\":\"button\"}]", html);
            // The toolbar item's click handler is a bare function name, while icon stays quoted.
            Assert.Contains("\"toolbarItems\":[{\"icon\":\"x\",\"click\":onClose}]", html);
            Assert.Contains("\"service\":\"/ai\"", html);
            // An option that was never called is left out rather than written as null or false.
            Assert.DoesNotContain("speechToText", html);
        }

        [Fact]
        public async Task AIPrompt_tag_renders_views_and_prompt_commands_nested()
        {
            var tree = R(Widget(new AIPromptTagHelper(Generator) { Service = "/ai" }, "ai"), "kendo-aiprompt",
                R(new AIPromptViewsTagHelper(), "views",
                    R(new AIPromptViewTagHelper { Type = ViewType.Prompt, ButtonText = "Ask" }, "aiprompt-view",
                        R(new AIPromptViewPromptCommandsTagHelper(), "prompt-commands",
                            R(new AIPromptViewPromptCommandTagHelper { Id = "sum", Text = "Summarize" }, "prompt-command")))));

            // Compares the whole output, so it also fixes the order: service is written before
            // views, and the element has both id and name.
            Assert.Equal("<div id=\"ai\" name=\"ai\"></div>" + Script("ai", "AIPrompt",
                "{\"service\":\"/ai\",\"views\":[{\"buttonText\":\"Ask\",\"type\":\"prompt\",\"promptCommands\":[{\"id\":\"sum\",\"text\":\"Summarize\"}]}]}"),
                await tree.Run());
        }

        /// <summary>A widget's &lt;ai&gt; settings tag, as the grid's holds the &lt;ai-assistant&gt; options.</summary>
        private class AiSettings : TagHelperChildBase, IAiPromptSettingsContainer
        {
            /// <summary>
            /// Starts empty and is filled by the nested ai-assistant tag; the test reads it after
            /// the run to see which options were handed over.
            /// </summary>
            public Dictionary<string, object> AIPromptSettings { get; set; } = new Dictionary<string, object>();

            /// <summary>
            /// Left empty, so this settings tag adds itself to nothing; in the test it is the root
            /// of the tree.
            /// </summary>
            protected override void AddSelfToParent(TagHelperContext context)
            {
            }
        }

        [Fact]
        public async Task AI_assistant_tag_hands_its_prompt_options_to_the_ai_settings_and_renders_nothing()
        {
            // Kept in a variable so its dictionary can be inspected after the run.
            var ai = new AiSettings();
            var tree = R(ai, "ai",
                R(new AIPromptAssistantTagHelper(Generator) { ViewContext = TaskBoardTests.NewViewContext(), ShowOutputRating = true, OnPromptRequest = "onAsk" }, "ai-assistant",
                    R(new AIPromptMessagesSettingsTagHelper { CommandsView = "Commands" }, "messages"),
                    R(new AIPromptOutputActionsTagHelper(), "output-actions", R(new AIPromptOutputActionTagHelper { Command = "copy" }, "output-action"))));

            // The ai-assistant tag and its children render no markup of their own; only the outer
            // ai element remains.
            Assert.Equal("<ai></ai>", await tree.Run());
            // The keys are compared in order. The promptRequest event comes first, under its
            // client name, then showOutputRating, then messages and outputActions from the child
            // tags.
            Assert.Equal(new[] { "promptRequest", "showOutputRating", "messages", "outputActions" }, ai.AIPromptSettings.Keys);
        }

        [Fact]
        public void InlineAIPrompt_renders_popup_speech_messages_events_and_output_actions()
        {
            var html = Kendo().InlineAIPrompt()
                .Name("inline").Placeholder("Ask")
                .Popup(p => p.Width(300))
                .SpeechToText(true)
                .Messages(m => m.PromptSend("Go"))
                .Events(e => e.PromptRequest("onAsk"))
                .OutputActions(a => { a.Copy(); a.Custom().Command("star").Icon(i => i.Name("star")); })
                .ToHtmlString();

            // This exact comparison shows that the promptRequest event is written first, followed
            // by the other options. Popup's width appears as a number and SpeechToText(true) as
            // plain true.
            Assert.Equal("<div data-role=\"inlineaiprompt\" id=\"inline\"></div>" + Script("inline", "InlineAIPrompt",
                "{\"promptRequest\":onAsk,\"placeholder\":\"Ask\",\"popup\":{\"width\":300},\"speechToText\":true,\"messages\":{\"promptSend\":\"Go\"}," +
                "\"outputActions\":[{\"command\":\"copy\"},{\"command\":\"star\",\"icon\":{\"name\":\"star\"}}]}"), html);
        }

        [Fact]
        public async Task InlineAIPrompt_tag_renders_its_output_actions()
        {
            // The inline prompt's output-actions tag takes the shared OutputActionTagHelper as its
            // child.
            var tree = R(Widget(new InlineAIPromptTagHelper(Generator) { Placeholder = "Ask", OnPromptRequest = "onAsk" }, "inline"), "kendo-inlineaiprompt",
                R(new InlineAIPromptOutputActionsTagHelper(), "output-actions", R(new OutputActionTagHelper { Command = "copy" }, "output-action")));

            var html = await tree.Run();

            Assert.StartsWith("<div id=\"inline\" name=\"inline\"></div>", html);
            Assert.Contains("\"promptRequest\":onAsk", html);
            Assert.Contains("\"placeholder\":\"Ask\"", html);
            Assert.Contains("\"outputActions\":[{\"command\":\"copy\"}]", html);
        }
            /// <summary>
            /// The PromptBox tests check the options only; the element markup is checked just for
            /// beginning with a tag.
            /// </summary>
            [Fact]
        public void PromptBox_renders_its_buttons_messages_and_events()
        {
            var html = Kendo().PromptBox().Name("box")
                .Placeholder("Ask").Mode(PromptBoxMode.Multi).Rows(3)
                .ActionButton(b => b.Icon("send").Rounded(Rounded.Full))
                .SpeechToTextButton(false)
                .Messages(m => m.ActionButton("Send"))
                .Events(e => e.PromptAction("onAction"))
                .ToHtmlString();

            Assert.StartsWith("<", html);
            Assert.Contains("kendoPromptBox({", html);
            Assert.Contains("\"promptAction\":onAction", html);
            Assert.Contains("\"placeholder\":\"Ask\"", html);
            Assert.Contains("\"mode\":\"multi\"", html);
            Assert.Contains("\"rows\":3", html);
            Assert.Contains("\"actionButton\":{\"icon\":\"send\",\"rounded\":\"full\"}", html);
            // SpeechToTextButton(false) is sent as false, whereas Chat's FileAttachment(false)
            // removes its key.
            Assert.Contains("\"speechToTextButton\":false", html);
            Assert.Contains("\"messages\":{\"actionButton\":\"Send\"}", html);
        }

        [Fact]
        public async Task PromptBox_tag_renders_its_child_tags()
        {
            var tree = R(Widget(new PromptBoxTagHelper(Generator) { Placeholder = "Ask", Mode = PromptBoxMode.Multi, OnPromptAction = "onAction" }, "box"), "kendo-promptbox",
                R(new PromptBoxActionButtonSettingsTagHelper { Icon = "send", Rounded = Rounded.Full }, "action-button"),
                R(new PromptBoxSpeechToTextButtonSettingsTagHelper { Enabled = false }, "speech-to-text-button"),
                R(new PromptBoxMessagesSettingsTagHelper { ActionButton = "Send" }, "messages"));

            var html = await tree.Run();

            Assert.Contains("kendoPromptBox({", html);
            Assert.Contains("\"promptAction\":onAction", html);
            Assert.Contains("\"placeholder\":\"Ask\"", html);
            Assert.Contains("\"mode\":\"multi\"", html);
            Assert.Contains("\"actionButton\":{\"icon\":\"send\",\"rounded\":\"full\"}", html);
            // A speech-to-text-button tag with Enabled false also yields false, unlike Chat's
            // speech-to-text tag, which drops the key.
            Assert.Contains("\"speechToTextButton\":false", html);
            Assert.Contains("\"messages\":{\"actionButton\":\"Send\"}", html);
        }

        [Fact]
        public void ChainOfThought_renders_its_thoughts()
        {
            var html = Kendo().ChainOfThought().Name("cot")
                .Label("Thinking").Expanded(true)
                .Thoughts(t => t.Add().Label("Step 1").Content("Read").Completed(true))
                .Events(e => e.ExpandedChange("onToggle"))
                .ToHtmlString();

            Assert.Contains("kendoChainOfThought({", html);
            Assert.Contains("\"expandedChange\":onToggle", html);
            Assert.Contains("\"label\":\"Thinking\"", html);
            Assert.Contains("\"expanded\":true", html);
            // Each thought keeps label, content and completed in that order, with completed as a
            // JSON boolean.
            Assert.Contains("\"thoughts\":[{\"label\":\"Step 1\",\"content\":\"Read\",\"completed\":true}]", html);
        }

        [Fact]
        public async Task ChainOfThought_tag_renders_its_thoughts()
        {
            var tree = R(Widget(new ChainOfThoughtTagHelper(Generator) { Label = "Thinking", Expanded = true, OnExpandedChange = "onToggle" }, "cot"), "kendo-chainofthought",
                R(new ChainOfThoughtThoughtsTagHelper(), "thoughts", R(new ChainOfThoughtThoughtTagHelper { Label = "Step 1", Content = "Read", Completed = true }, "thought")));

            var html = await tree.Run();

            Assert.Contains("kendoChainOfThought({", html);
            Assert.Contains("\"expandedChange\":onToggle", html);
            Assert.Contains("\"label\":\"Thinking\"", html);
            Assert.Contains("\"thoughts\":[{\"label\":\"Step 1\",\"content\":\"Read\",\"completed\":true}]", html);
        }

        [Fact]
        public void Reasoning_renders_its_content_icon_and_time()
        {
            var html = Kendo().Reasoning().Name("why")
                .Label("Reasoning").Content("Because").Time("2s")
                .SvgIcon(i => i.Name("lightbulb"))
                .Events(e => e.ExpandedChange("onToggle"))
                .ToHtmlString();

            Assert.Contains("kendoReasoning({", html);
            Assert.Contains("\"expandedChange\":onToggle", html);
            Assert.Contains("\"label\":\"Reasoning\"", html);
            Assert.Contains("\"content\":\"Because\"", html);
            Assert.Contains("\"time\":\"2s\"", html);
            // SvgIcon set by lambda produces an object holding the icon's name.
            Assert.Contains("\"svgIcon\":{\"name\":\"lightbulb\"}", html);
        }

        [Fact]
        public async Task Reasoning_tag_renders_its_svg_icon_child()
        {
            var tree = R(Widget(new ReasoningTagHelper(Generator) { Label = "Reasoning", Content = "Because", OnExpandedChange = "onToggle" }, "why"), "kendo-reasoning",
                R(new ReasoningSvgIconSettingsTagHelper { Name = "lightbulb" }, "svg-icon"));

            var html = await tree.Run();

            Assert.Contains("kendoReasoning({", html);
            Assert.Contains("\"expandedChange\":onToggle", html);
            Assert.Contains("\"content\":\"Because\"", html);
            Assert.Contains("\"svgIcon\":{\"name\":\"lightbulb\"}", html);
        }

        [Fact]
        public void Citation_renders_its_sources_and_messages()
        {
            var html = Kendo().Citation().Name("cite")
                .Label("Sources").ShowOn(CitationShowOn.Click)
                .Sources(s => s.Add().Title("Docs").Url("/docs"))
                .Messages(m => m.NextSourceAction("Next"))
                .Events(e => e.Open("onOpen"))
                .ToHtmlString();

            Assert.Contains("kendoCitation({", html);
            Assert.Contains("\"open\":onOpen", html);
            Assert.Contains("\"label\":\"Sources\"", html);
            // CitationShowOn.Click is written as "click".
            Assert.Contains("\"showOn\":\"click\"", html);
            // url is written before title although Title was set first, so the key order comes
            // from the widget's serialization and not from the call order.
            Assert.Contains("\"sources\":[{\"url\":\"/docs\",\"title\":\"Docs\"}]", html);
        }

        [Fact]
        public async Task Citation_tag_renders_its_sources()
        {
            var tree = R(Widget(new CitationTagHelper(Generator) { Label = "Sources", ShowOn = CitationShowOn.Click, OnOpen = "onOpen" }, "cite"), "kendo-citation",
                R(new CitationSourcesTagHelper(), "sources", R(new CitationSourceTagHelper { Title = "Docs", Url = "/docs" }, "source")));

            var html = await tree.Run();

            Assert.Contains("kendoCitation({", html);
            Assert.Contains("\"open\":onOpen", html);
            Assert.Contains("\"showOn\":\"click\"", html);
            Assert.Contains("\"sources\":[{\"url\":\"/docs\",\"title\":\"Docs\"}]", html);
        }

        [Fact]
        public void ToolCall_renders_its_state_parameters_and_messages()
        {
            var html = Kendo().ToolCall().Name("tool")
                .Label("search").State(ToolCallState.AwaitingApproval)
                .Parameters(new { q = "x" })
                .Messages(m => m.Approve("OK"))
                .Events(e => e.Action("onAction"))
                .ToHtmlString();

            Assert.Contains("kendoToolCall({", html);
            Assert.Contains("\"action\":onAction", html);
            Assert.Contains("\"label\":\"search\"", html);
            // A multi-word enum value is written in camel case, so AwaitingApproval becomes
            // "awaitingApproval".
            Assert.Contains("\"state\":\"awaitingApproval\"", html);
            // An anonymous object passed to Parameters is serialized as a JSON object keyed by its
            // property names.
            Assert.Contains("\"parameters\":{\"q\":\"x\"}", html);
            Assert.Contains("\"messages\":{\"approve\":\"OK\"}", html);
        }

        [Fact]
        public async Task ToolCall_tag_renders_its_messages_child()
        {
            var tree = R(Widget(new ToolCallTagHelper(Generator) { Label = "search", State = ToolCallState.AwaitingApproval, OnAction = "onAction" }, "tool"), "kendo-toolcall",
                R(new ToolCallMessagesSettingsTagHelper { Approve = "OK" }, "messages"));

            var html = await tree.Run();

            Assert.Contains("kendoToolCall({", html);
            Assert.Contains("\"action\":onAction", html);
            Assert.Contains("\"state\":\"awaitingApproval\"", html);
            Assert.Contains("\"messages\":{\"approve\":\"OK\"}", html);
        }

        [Fact]
        public void Checkpoint_renders_its_state_mode_and_messages()
        {
            var html = Kendo().Checkpoint().Name("check")
                .State(CheckpointState.Redo).DisplayMode(CheckpointDisplayMode.Hover)
                .Messages(m => m.Restore("Undo"))
                .Events(e => e.Action("onAction"))
                .ToHtmlString();

            Assert.Contains("kendoCheckpoint({", html);
            Assert.Contains("\"action\":onAction", html);
            Assert.Contains("\"state\":\"redo\"", html);
            Assert.Contains("\"displayMode\":\"hover\"", html);
            Assert.Contains("\"messages\":{\"restore\":\"Undo\"}", html);
        }

        [Fact]
        public async Task Checkpoint_tag_renders_its_messages_child()
        {
            var tree = R(Widget(new CheckpointTagHelper(Generator) { State = CheckpointState.Redo, OnAction = "onAction" }, "check"), "kendo-checkpoint",
                R(new CheckpointMessagesSettingsTagHelper { Restore = "Undo" }, "messages"));

            var html = await tree.Run();

            Assert.Contains("kendoCheckpoint({", html);
            Assert.Contains("\"action\":onAction", html);
            Assert.Contains("\"state\":\"redo\"", html);
            Assert.Contains("\"messages\":{\"restore\":\"Undo\"}", html);
        }

        [Fact]
        public void SpeechToTextButton_renders_its_icons_language_and_messages()
        {
            var html = Kendo().SpeechToTextButton().Name("talk")
                .Icon("microphone").StopIcon(i => i.Name("stop"))
                .Lang("en-US").Continuous(true)
                .Messages(m => m.Start("Talk"))
                .Events(e => e.Result("onResult"))
                .ToHtmlString();

            Assert.Contains("kendoSpeechToTextButton({", html);
            Assert.Contains("\"result\":onResult", html);
            Assert.Contains("\"icon\":\"microphone\"", html);
            // Icon given a string stays a string, while StopIcon given a lambda becomes an object.
            Assert.Contains("\"stopIcon\":{\"name\":\"stop\"}", html);
            Assert.Contains("\"lang\":\"en-US\"", html);
            Assert.Contains("\"continuous\":true", html);
            Assert.Contains("\"messages\":{\"start\":\"Talk\"}", html);
        }

        [Fact]
        public async Task SpeechToTextButton_tag_renders_its_icon_children()
        {
            var tree = R(Widget(new SpeechToTextButtonTagHelper(Generator) { Lang = "en-US", OnResult = "onResult" }, "talk"), "kendo-speechtotextbutton",
                R(new SpeechToTextButtonIconSettingsTagHelper { Name = "microphone" }, "icon"),
                R(new SpeechToTextButtonStopIconSettingsTagHelper { Name = "stop" }, "stop-icon"));

            var html = await tree.Run();

            Assert.Contains("kendoSpeechToTextButton({", html);
            Assert.Contains("\"result\":onResult", html);
            Assert.Contains("\"lang\":\"en-US\"", html);
            // From the tag, icon is an object with a name, not the plain string that the builder's
            // Icon("microphone") produced.
            Assert.Contains("\"icon\":{\"name\":\"microphone\"}", html);
            Assert.Contains("\"stopIcon\":{\"name\":\"stop\"}", html);
        }

        [Fact]
        public void SmartPasteButton_renders_its_service_and_form_fields()
        {
            var html = Kendo().SmartPasteButton().Name("paste")
                .Text("Paste").Icon("paste")
                .Service("/paste")
                .FormFields(f => f.Add().Field("Name").Type("string").Description("Full name"))
                .Events(e => e.RequestEnd("onEnd"))
                .ToHtmlString();

            Assert.Contains("kendoSmartPasteButton({", html);
            Assert.Contains("\"requestEnd\":onEnd", html);
            Assert.Contains("\"text\":\"Paste\"", html);
            Assert.Contains("\"icon\":\"paste\"", html);
            Assert.Contains("\"service\":\"/paste\"", html);
            Assert.Contains("\"formFields\":[{\"field\":\"Name\",\"type\":\"string\",\"description\":\"Full name\"}]", html);
        }
            [Fact]
        public async Task SmartPasteButton_tag_renders_its_service_icons_and_form_fields()
        {
            // The service child tag turns the service option into an object: its Url becomes url,
            // and its RequestDataHandler becomes a bare function name under data.
            var tree = R(Widget(new SmartPasteButtonTagHelper(Generator) { Text = "Paste", OnRequestEnd = "onEnd" }, "paste"), "kendo-smartpastebutton",
                R(new SmartPasteButtonServiceTagHelper { Url = "/paste", RequestDataHandler = "extra" }, "service"),
                R(new SmartPasteButtonIconSettingsTagHelper { Name = "paste" }, "icon"),
                R(new SmartPasteButtonCancelIconSettingsTagHelper { Name = "x" }, "cancel-icon"),
                R(new SmartPasteButtonFormFieldsTagHelper(), "form-fields",
                    R(new SmartPasteButtonFormFieldTagHelper { Field = "Name", Type = "string", AllowedValues = new[] { "a", "b" } }, "form-field")));

            var html = await tree.Run();

            Assert.StartsWith("<div id=\"paste\" name=\"paste\"></div>", html);
            Assert.Contains("\"requestEnd\":onEnd", html);
            Assert.Contains("\"text\":\"Paste\"", html);
            Assert.Contains("\"icon\":{\"name\":\"paste\"}", html);
            Assert.Contains("\"cancelIcon\":{\"name\":\"x\"}", html);
            Assert.Contains("\"service\":{\"url\":\"/paste\",\"data\":extra}", html);
            // AllowedValues goes out as a JSON array of strings, and Description, which was not
            // set, is absent.
            Assert.Contains("\"formFields\":[{\"field\":\"Name\",\"type\":\"string\",\"allowedValues\":[\"a\",\"b\"]}]", html);
        }

        [Fact]
        public void Widgets_with_nothing_set_send_empty_options()
        {
            // A widget with only a name still emits an initialization call, with an empty options
            // object.
            Assert.Contains("kendoChat({})", Kendo().Chat().Name("a").ToHtmlString());
            Assert.Contains("kendoAIPrompt({})", Kendo().AIPrompt().Name("b").ToHtmlString());
            Assert.Contains("kendoInlineAIPrompt({})", Kendo().InlineAIPrompt().Name("c").ToHtmlString());
            Assert.Contains("kendoSmartPasteButton({})", Kendo().SmartPasteButton().Name("d").ToHtmlString());
        }

        [Fact]
        public void Switched_options_go_out_as_true_as_their_options_or_not_at_all()
        {
            // Switch options take three shapes: true, an options object, or no key. A later call
            // replaces an earlier one, as FileAttachment(false) after FileAttachment(f => ...)
            // shows.
            Assert.Contains("\"speechToText\":true", Kendo().Chat().Name("a").SpeechToText(true).ToHtmlString());
            Assert.Contains("\"fileAttachment\":{\"multiple\":true}", Kendo().Chat().Name("a").FileAttachment(f => f.Multiple(true)).ToHtmlString());
            Assert.DoesNotContain("fileAttachment", Kendo().Chat().Name("a").FileAttachment(f => f.Multiple(true)).FileAttachment(false).ToHtmlString());
            // SpeechToText() without arguments counts as true.
            Assert.Contains("\"speechToText\":true", Kendo().AIPrompt().Name("b").SpeechToText().ToHtmlString());
            Assert.Contains("\"speechToText\":{\"lang\":\"de\"}", Kendo().AIPrompt().Name("b").SpeechToText(s => s.Lang("de")).ToHtmlString());
            Assert.DoesNotContain("speechToText", Kendo().AIPrompt().Name("b").SpeechToText(false).ToHtmlString());
        }

        [Fact]
        public void Chat_template_handler_wins_over_template_id_and_a_data_source_id_over_the_data()
        {
#pragma warning disable CS0618
            // CS0618, the obsolete-member warning, is silenced around this chain. The handler
            // replaces the message template id set before it, and the timestamp template id still
            // becomes a jQuery expression. The data source id replaces the bound messages, so
            // their text is absent.
            var html = Kendo().Chat().Name("a")
                .MessageTemplateId("msg").MessageTemplateHandler("renderMessage")
                .TimestampTemplateId("time")
                .BindTo(new[] { new ChatMessage { Text = "Hi" } }).DataSource("shared")
                .ToHtmlString();
#pragma warning restore CS0618

            Assert.Contains("\"messageTemplate\":renderMessage", html);
            Assert.Contains("\"timestampTemplate\":jQuery('#time').html()", html);
            Assert.Contains("\"dataSource\":\"shared\"", html);
            Assert.DoesNotContain("Hi", html);
        }

        [Fact]
        public async Task Icon_attribute_wins_over_the_icon_tag_and_an_empty_icon_tag_is_left_out()
        {
            // The Icon attribute beats the icon tag. The empty cancel-icon and form-fields tags
            // add nothing, so the options hold icon alone.
            var tree = R(Widget(new SmartPasteButtonTagHelper(Generator) { Icon = "paste" }, "paste"), "kendo-smartpastebutton",
                R(new SmartPasteButtonIconSettingsTagHelper { Name = "clipboard" }, "icon"),
                R(new SmartPasteButtonCancelIconSettingsTagHelper(), "cancel-icon"),
                R(new SmartPasteButtonFormFieldsTagHelper(), "form-fields"));

            Assert.Contains("kendoSmartPasteButton({\"icon\":\"paste\"})", await tree.Run());
        }

        [Fact]
        public async Task Template_child_tags_send_their_content_as_the_widget_template()
        {
            // Template tags are built as runners by hand so they can be given their inner Html,
            // the markup the template is taken from.
            var reasoning = R(Widget(new ReasoningTagHelper(Generator), "why"), "kendo-reasoning",
                new TagHelperRunner { Helper = new TemplateTagHelper(), Tag = "content-template", Html = "<b>#: text #</b>" });
            var chat = R(Widget(new ChatTagHelper(Generator), "chat"), "kendo-chat", R(new ChatMessageSettingsTagHelper(), "author-message-settings",
                new TagHelperRunner { Helper = new TemplateTagHelper(), Tag = "message-template", Html = "#: text #" }));

            Assert.Contains("\"contentTemplate\":\"\\u003cb\\u003e#: text #\\u003c/b\\u003e\"", await reasoning.Run());
            // Nested under author-message-settings, the message-template tag fills that settings
            // object's messageTemplate.
            Assert.Contains("\"authorMessageSettings\":{\"messageTemplate\":\"#: text #\"}", await chat.Run());
        }

        [Fact]
        public void Service_given_an_action_takes_its_url_from_the_program_routes()
        {
            // A view of a routed request: endpoint routing resolves the action to its URL.
            var html = ProgramFactory.HtmlHelper(TaskBoardTests.Program);
            // Route data and an endpoint are set on the request so that the action and controller
            // names can be turned into a URL.
            html.ViewContext.RouteData = new RouteData();
            html.ViewContext.HttpContext.SetEndpoint(new Endpoint(null, null, "view"));

            // Service(action, controller) writes the URL as a plain string, while InlineAIPrompt's
            // Service(s => s.Url(...)) writes an object with url.
            Assert.Contains("\"service\":\"/Home/GetData\"", html.Kendo().AIPrompt().Name("ai").Service("GetData", "Home").ToHtmlString());
            Assert.Contains("\"service\":{\"url\":\"/Home/GetData\"}",
                html.Kendo().InlineAIPrompt().Name("inline").Service(s => s.Url("GetData", "Home")).ToHtmlString());
            Assert.Contains("\"service\":\"/Home/GetData\"", html.Kendo().SmartPasteButton().Name("paste").Service("GetData", "Home").ToHtmlString());
        }
    }
}
