using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The message box settings of the Chat.
    /// Represents the &lt;message-box&gt; TagHelper for Razor-based applications.
    /// </summary>
    [HtmlTargetElement("message-box", ParentTag = "kendo-chat", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("end-affix-template", "start-affix-template", "top-affix-template")]
    [SuppressTagRendering]
    public class ChatMessageBoxSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// These names must match the child tags allowed by RestrictChildren. Templates is keyed by
        /// them.
        /// </summary>
        const string EndAffixTemplateName = "end-affix-template";
        const string StartAffixTemplateName = "start-affix-template";
        const string TopAffixTemplateName = "top-affix-template";

        /// <summary>
        /// Initializes a new instance of <see cref="ChatMessageBoxSettingsTagHelper"/>.
        /// </summary>
        public ChatMessageBoxSettingsTagHelper() : base()
        {
        }

        /// <summary>
        /// The templates that the ChatMessageBoxSettingsTagHelper supports.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Processes asynchronously elements decorated with the <see cref="ChatMessageBoxSettingsTagHelper"/>.
        /// </summary>
        /// <param name="context">The TagHelper context.</param>
        /// <param name="output">The TagHelper output.</param>
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The affix template children store their content in Templates before Serialize runs.
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// An inner abstract method used to add self to the parent Tag Helper.
        /// </summary>
        /// <param name="context">The TagHelperContext.</param>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // This attaches only under a registered chat helper. Otherwise the message box
            // settings are dropped without an error.
            var parentType = typeof(ChatTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChatTagHelper).MessageBox = this;
            }
        }

        /// <summary>
        /// Serializes the Tag Helper options to a JSON object.
        /// </summary>
        /// <returns>A JSON object of type Dictionary of string and object.</returns>
        public Dictionary<string, object> Serialize()
        {
            // The handler attributes and the template children write the same keys, such as
            // "startAffixTemplate". When both are set, the Merge that follows decides which one is
            // kept.
            var json = SerializeSettings();

            json.Merge(SerializeTemplates());

            return json;
        }

        #region Properties

        /// <summary>Defines the MessageBox mode.</summary>
        /// <remarks>
        /// For changing the mode of Chat MessageBox the built-in method for this is setMode. Please refer to the Methods section.
        /// </remarks>
        public string Mode { get; set; }

        /// <summary>
        /// Specifies the number of visible rows in the MessageBox.
        /// </summary>
        public double? Rows { get; set; }

        /// <summary>
        /// Controls the maximum height of the chat message box.
        /// </summary>
        public double? MaxTextAreaHeight { get; set; }

        /// <summary>Assigns the JavaScript function that will be used as the template for the MessageBox start affix.</summary>
        public string StartAffixTemplateHandler { get; set; }

        /// <summary>Assigns the JavaScript function that will be used as the template for the MessageBox end affix.</summary>
        public string EndAffixTemplateHandler { get; set; }

        /// <summary>Assigns the JavaScript function that will be used as the template for the MessageBox top affix.</summary>
        public string TopAffixTemplateHandler { get; set; }

        #endregion

        /// <summary>
        /// Serializes the child configuration to a dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            if (Mode.HasValue())
            {
                // Mode is passed through as free text. Any value is sent unchecked.
                json["mode"] = Mode;
            }

            if (Rows.HasValue)
            {
                json["rows"] = Rows;
            }

            if (MaxTextAreaHeight.HasValue)
            {
                json["maxTextAreaHeight"] = MaxTextAreaHeight;
            }

            if (StartAffixTemplateHandler.HasValue())
            {
                // ClientHandlerDescriptor emits the handler name as a JavaScript function
                // reference, not as a quoted string.
                json["startAffixTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = StartAffixTemplateHandler
                };
            }

            if (EndAffixTemplateHandler.HasValue())
            {
                json["endAffixTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = EndAffixTemplateHandler
                };
            }

            if (TopAffixTemplateHandler.HasValue())
            {
                json["topAffixTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = TopAffixTemplateHandler
                };
            }

            return json;
        }

        /// <summary>
        /// Only templates actually present in Templates produce keys. Missing ones are left to the
        /// widget's defaults.
        /// </summary>
        internal Dictionary<string, object> SerializeTemplates()
        {
            var json = new Dictionary<string, object>();

            // The stored value is used as a handler name, the same way the handler attributes are.
            if (Templates.TryGetValue(EndAffixTemplateName, out var endAffixTemplateName))
            {
                json["endAffixTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = endAffixTemplateName
                };
            }

            if (Templates.TryGetValue(StartAffixTemplateName, out var startAffixTemplateName))
            {
                json["startAffixTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = startAffixTemplateName
                };
            }

            if (Templates.TryGetValue(TopAffixTemplateName, out var topAffixTemplateName))
            {
                json["topAffixTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = topAffixTemplateName
                };
            }

            return json;
        }
    }
}
