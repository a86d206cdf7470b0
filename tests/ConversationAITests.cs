using System;
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The conversation and AI family: the builders and the tag helpers render the element and
    /// the initialization script with the settings set, and leave out what was not set.
    /// </summary>
    public class ConversationAITests
    {
        private readonly JavaScriptInitializer initializer = new JavaScriptInitializer();
        private readonly UrlGenerator urlGenerator = new UrlGenerator();

        private static string Script(string id, string widget, string options)
        {
            return "<script>kendo.syncReady(function(){jQuery(\"#" + id + "\").kendo" + widget + "(" + options + ");});</script>";
        }

        [Fact]
        public void Chat_builder_renders_suggestions_file_actions_and_toggles()
        {
            var html = new ChatBuilder(new Chat(TagHelperRunner.NewViewContext(), initializer, urlGenerator))
                .Name("chat").AuthorId("me").MessageWidthMode(ChatMessageWidth.Full)
                .Suggestions(s => s.Add().Text("Hello"))
                .FileActions(f => f.Add().Name("save").Text("Save"))
                .FileAttachment(true)
                .SpeechToText(s => s.Lang("en-US"))
                .Events(e => e.SendMessage("onSend"))
                .ToHtmlString();

            Assert.StartsWith("<div id=\"chat\"></div><script>", html);
            Assert.Contains("\"sendMessage\":onSend", html);
            Assert.Contains("\"authorId\":\"me\"", html);
            Assert.Contains("\"messageWidthMode\":\"full\"", html);
            Assert.Contains("\"suggestions\":[{\"text\":\"Hello\"}]", html);
            Assert.Contains("\"fileActions\":[{\"name\":\"save\",\"text\":\"Save\"}]", html);
            Assert.Contains("\"fileAttachment\":true", html);
            Assert.Contains("\"speechToText\":{\"lang\":\"en-US\"}", html);
            Assert.DoesNotContain("dataSource", html);
        }

        [Fact]
        public void Chat_bound_to_messages_sends_them_with_client_field_names()
        {
            var html = new ChatBuilder(new Chat(TagHelperRunner.NewViewContext(), initializer, urlGenerator))
                .Name("chat")
                .BindTo(new[] { new ChatMessage { Id = "1", Text = "Hi", AuthorId = "me" } })
                .ToHtmlString();

            Assert.Contains("{\"id\":\"1\",\"text\":\"Hi\",\"authorId\":\"me\"}", html);
        }

        [Fact]
        public void AIPrompt_builder_renders_views_outputs_and_output_actions()
        {
            var html = new AIPromptBuilder(new AIPrompt(TagHelperRunner.NewViewContext(), initializer, urlGenerator))
                .Name("ai")
                .Views(v =>
                {
                    v.Add().Type(ViewType.Prompt).ButtonText("Ask").PromptCommands(c => c.Add().Id("sum").Text("Summarize"));
                    v.Add().Type(ViewType.Output).ViewTemplateId("tpl");
                })
                .PromptOutputs(o => o.Add().Id("1").Prompt("Q").Output("A"))
                .OutputActions(a => { a.Copy(); a.Custom().Command("share").Text("Share").Type(ItemType.Button); })
                .ToolbarItems(t => t.Add().Icon("x").Click("onClose"))
                .Service("/ai")
                .ToHtmlString();

            Assert.StartsWith("<div data-role=\"aiprompt\" id=\"ai\"></div>", html);
            Assert.Contains("\"views\":[{\"buttonText\":\"Ask\",\"type\":\"prompt\",\"promptCommands\":[{\"id\":\"sum\",\"text\":\"Summarize\"}]}," +
                "{\"type\":\"output\",\"viewTemplate\":jQuery('#tpl').html()}]", html);
            Assert.Contains("\"promptOutputs\":[{\"id\":\"1\",\"output\":\"A\",\"prompt\":\"Q\"}]", html);
            Assert.Contains("\"outputActions\":[{\"command\":\"copy\"},{\"command\":\"share\",\"text\":\"Share\",\"type\":\"button\"}]", html);
            Assert.Contains("\"toolbarItems\":[{\"icon\":\"x\",\"click\":onClose}]", html);
            Assert.Contains("\"service\":\"/ai\"", html);
            Assert.DoesNotContain("speechToText", html);
        }

        [Fact]
        public void InlineAIPrompt_builder_sends_popup_speech_and_output_actions()
        {
            var html = new InlineAIPromptBuilder(new InlineAIPrompt(TagHelperRunner.NewViewContext(), initializer, urlGenerator))
                .Name("inline").Placeholder("Ask")
                .Popup(p => p.Width(300))
                .SpeechToText(true)
                .OutputActions(a => { a.Copy(); a.Custom().Command("star").Icon(i => i.Name("star")); })
                .ToHtmlString();

            Assert.Equal("<div data-role=\"inlineaiprompt\" id=\"inline\"></div>" + Script("inline", "InlineAIPrompt",
                "{\"placeholder\":\"Ask\",\"popup\":{\"width\":300},\"speechToText\":true," +
                "\"outputActions\":[{\"command\":\"copy\"},{\"command\":\"star\",\"icon\":{\"name\":\"star\"}}]}"), html);
        }

        [Fact]
        public async Task Chat_tag_with_child_tags_renders_the_same_settings()
        {
            var tree = new TagHelperRunner
            {
                Helper = new ChatTagHelper(new KendoHtmlGenerator())
                {
                    ViewContext = TagHelperRunner.NewViewContext(), Name = "chat", AuthorId = "me", OnSendMessage = "onSend"
                },
                Tag = "kendo-chat",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        Helper = new ChatFileActionsTagHelper(), Tag = "file-actions",
                        Children = new[] { new TagHelperRunner { Helper = new ChatFileActionTagHelper { Name = "save", Text = "Save" }, Tag = "file-action" } }
                    },
                    new TagHelperRunner { Helper = new ChatSpeechToTextSettingsTagHelper { Lang = "en-US" }, Tag = "speech-to-text" }
                }
            };

            var html = await tree.Run();

            Assert.StartsWith("<div id=\"chat\" name=\"chat\"></div><script>", html);
            Assert.Contains("\"sendMessage\":onSend", html);
            Assert.Contains("\"authorId\":\"me\"", html);
            Assert.Contains("\"fileActions\":[{\"name\":\"save\",\"text\":\"Save\"}]", html);
            Assert.Contains("\"speechToText\":{\"lang\":\"en-US\"}", html);
        }

        [Fact]
        public async Task AIPrompt_tag_with_views_and_prompt_commands_renders_them_nested()
        {
            var tree = new TagHelperRunner
            {
                Helper = new AIPromptTagHelper(new KendoHtmlGenerator()) { ViewContext = TagHelperRunner.NewViewContext(), Name = "ai", Service = "/ai" },
                Tag = "kendo-aiprompt",
                Children = new[]
                {
                    new TagHelperRunner
                    {
                        Helper = new AIPromptViewsTagHelper(), Tag = "views",
                        Children = new[]
                        {
                            new TagHelperRunner
                            {
                                Helper = new AIPromptViewTagHelper { Type = ViewType.Prompt, ButtonText = "Ask" }, Tag = "aiprompt-view",
                                Children = new[]
                                {
                                    new TagHelperRunner
                                    {
                                        Helper = new AIPromptViewPromptCommandsTagHelper(), Tag = "prompt-commands",
                                        Children = new[] { new TagHelperRunner { Helper = new AIPromptViewPromptCommandTagHelper { Id = "sum", Text = "Summarize" }, Tag = "prompt-command" } }
                                    }
                                }
                            }
                        }
                    }
                }
            };

            Assert.Equal("<div id=\"ai\" name=\"ai\"></div>" + Script("ai", "AIPrompt",
                "{\"service\":\"/ai\",\"views\":[{\"buttonText\":\"Ask\",\"type\":\"prompt\",\"promptCommands\":[{\"id\":\"sum\",\"text\":\"Summarize\"}]}]}"),
                await tree.Run());
        }
    }
}
