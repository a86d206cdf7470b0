/*
 * Renders a kendo-checkpoint element as a div and builds the client script that creates a
 * Checkpoint widget from serialized options. ProcessAsync first awaits the child content, so the
 * nested messages tag and checkpoint-template can register with this instance before base
 * processing runs. Settings, events and templates are then gathered into the option dictionaries.
 * Child settings reach this class only through the Messages and Templates properties, which are
 * not bound from markup attributes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("kendo-checkpoint")]
    [RestrictChildren("checkpoint-template", "messages")]
    public class CheckpointTagHelper : TagHelperBase, ITemplateComponent
    {
        private const string TemplateName = "checkpoint-template";

        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        public CheckpointTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This must come before base.ProcessAsync. Child tag helpers fill Messages and
            // Templates only while the child content runs, so awaiting it first makes sure both
            // are set before base processing starts.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        public override IDictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            // No extra attributes are supplied, so the tag gets only what the generator derives
            // from the Id and Name values.
            var attributes = new Dictionary<string, object> {
            };

            var generatedTagBuilder = Generator.GenerateTag("div", ViewContext, Id, Name, attributes);

            output.TagName = "div";

            output.MergeAttributes(generatedTagBuilder);
        }

        protected override string GetInitializationScript()
        {
            // "Checkpoint" names the client widget. The options are the settings assembled in
            // SerializeSettings, reached through Serialize.
            return Initializer.Initialize(Selector, "Checkpoint", Serialize());
        }

        public string OnAction { get; set; }

        protected override Dictionary<string, object> SerializeEvents() {
            var result = new Dictionary<string, object>();

            if (OnAction.HasValue())
            {
                // The OnAction attribute value is passed to CreateHandler, and the result is
                // stored under the client event name action. When OnAction has no value, no event
                // entry is written.
                result["action"] = CreateHandler(OnAction);
            }

            return result;
        }

                public string TemplateHandler { get; set; }

        [HtmlAttributeNotBound]
        public CheckpointMessagesSettingsTagHelper Messages { get; set; }

        public CheckpointState? State { get; set; }

        public CheckpointDisplayMode? DisplayMode { get; set; }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (TemplateHandler.HasValue())
            {
                settings["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = TemplateHandler
                };
            }

            // Messages stays null unless a child messages tag registered itself. An empty result,
            // such as from a messages tag with no attributes, is omitted rather than sent as an
            // empty object.
            if (Messages != null)
            {
                var messages = Messages.Serialize();

                if (messages.Any())
                {
                    settings["messages"] = messages;
                }
            }

            // The nullable enums are converted by their Serialize extension only when set, so a
            // null value leaves the option out entirely.
            if (State.HasValue) {
                settings["state"] = State.Serialize();
            }

            if (DisplayMode.HasValue) {
                settings["displayMode"] = DisplayMode.Serialize();
            }

            return settings;
        }

        protected override Dictionary<string, object> SerializeTemplates() {
            var result = new Dictionary<string, object>();

            // Only the template stored under the checkpoint-template name is used. Its stored
            // value becomes the handler name of the emitted template descriptor.
            if (Templates.TryGetValue(TemplateName, out var template))
            {
                result["template"] = new ClientHandlerDescriptor
                {
                    HandlerName = template
                };
            }

            return result;
        }
    }
}
