/*
 * Configures the chat message box: Mode, Rows and MaxTextAreaHeight, plus three affix template
 * slots (start, end, top). Each slot has a string setter and a generic TemplateBuilder overload
 * that both write the same TemplateHandler property, so whichever runs last wins. Every method
 * returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class ChatMessageBoxSettingsBuilder : IHideObjectMembers
    {
        private readonly ChatMessageBoxSettings container;

        public ChatMessageBoxSettingsBuilder(ChatMessageBoxSettings settings)
        {
            container = settings;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxSettingsBuilder Mode(string value)
        {
            container.Mode = value;

            return this;
        }

        /// <summary>
        /// Rows and MaxTextAreaHeight are doubles stored as given; no range or whole-number check
        /// happens here.
        /// </summary>
        [System.ComponentModel.Description("")]
        public ChatMessageBoxSettingsBuilder Rows(double value)
        {
            container.Rows = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxSettingsBuilder MaxTextAreaHeight(double value)
        {
            container.MaxTextAreaHeight = value;

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxSettingsBuilder StartAffixTemplateHandler(string value)
        {
            container.StartAffixTemplateHandler = value;

            return this;
        }

        /// <summary>
        /// Renders the template to a string at call time through ToHtmlString and stores that
        /// string rather than the builder; for example, StartAffixTemplateHandler("x") followed by
        /// this call leaves the rendered markup, not "x".
        /// </summary>
        public ChatMessageBoxSettingsBuilder StartAffixTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.StartAffixTemplateHandler = template.ToHtmlString();

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxSettingsBuilder EndAffixTemplateHandler(string value)
        {
            container.EndAffixTemplateHandler = value;

            return this;
        }

        public ChatMessageBoxSettingsBuilder EndAffixTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.EndAffixTemplateHandler = template.ToHtmlString();

            return this;
        }

        [System.ComponentModel.Description("")]
        public ChatMessageBoxSettingsBuilder TopAffixTemplateHandler(string value)
        {
            container.TopAffixTemplateHandler = value;

            return this;
        }

        /// <summary>
        /// Renders eagerly in the same way as StartAffixTemplate, but targets
        /// TopAffixTemplateHandler.
        /// </summary>
        public ChatMessageBoxSettingsBuilder TopAffixTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.TopAffixTemplateHandler = template.ToHtmlString();

            return this;
        }
    }
}
