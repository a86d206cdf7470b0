using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Each method sets one field of the wrapped settings and returns this builder, so calls can be
    /// chained in any order.
    /// </summary>
    public class SankeyTooltipSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyTooltipSettings container;

        public SankeyTooltipSettingsBuilder(SankeyTooltipSettings settings)
        {
          // The builder keeps the settings object it was given and has no other state. Every later
          // call writes straight into that object.
          container = settings;
        }

        /// <summary>
        /// Sets the appendTo property of Tooltip
        /// </summary>
        /// <param name="value">The jQuery selector that resolves to the desired tooltip DOM container.</param>
        /// <returns></returns>
        public SankeyTooltipSettingsBuilder AppendTo(string value) {
            container.AppendTo = value;
            // Returning this builder lets the next setting follow in the same expression.
            return this;
        }

        /// <summary>
        /// Sets the delay property of Tooltip
        /// </summary>
        /// <param name="value">The delay, in milliseconds, to display the tooltip. Works with showOn: "mouseenter".</param>
        /// <returns></returns>
        public SankeyTooltipSettingsBuilder Delay(double value) {
            container.Delay = value;
            return this;
        }

        /// <summary>
        /// Sets the followPointer property of Tooltip
        /// </summary>
        /// <param name="value">Indicates if the tooltip should be positioned near the mouse pointer.</param>
        /// <returns></returns>
        public SankeyTooltipSettingsBuilder FollowPointer(bool value) {
            container.FollowPointer = value;
            return this;
        }

        /// <summary>
        /// Sets the linkTemplate property of Tooltip.
        /// </summary>
        /// <param name="value">Function or a template string. When using a string value, you can use the following options to reference the data in the template:
        /// - `#= text #` - Template text of the link.
        /// - `#= from #` - Starting point node of the link.
        /// - `#= to #` - Ending point node of the link.
        /// - `#= value #` - Value of the link.</param>
        public SankeyTooltipSettingsBuilder LinkTemplate(string value) {
            container.LinkTemplate = value;
            return this;
        }

        /// <summary>
        /// Use this option instead of linkTemplate when you have a script template element and want to reference it by its ID.
        /// </summary>
        /// <param name="value">The ID to look for when trying to resolve the data item template of the link.</param>
        public SankeyTooltipSettingsBuilder LinkTemplateId(string value) {
            container.LinkTemplateId = value;
            return this;
        }

        /// <summary>
        /// Defines the link template with a Razor Partial View file.
        /// </summary>
        /// <param name="value">the path to the desired template.</param>
        public SankeyTooltipSettingsBuilder LinkTemplateView(Microsoft.AspNetCore.Html.IHtmlContent value)
        {
            // Rendered view markup is stored as inline template text, so this and
            // LinkTemplate(string) overwrite each other. A null value throws here when
            // ToHtmlString is called.
            container.LinkTemplate = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Sets the link text template handler (client-side).
        /// </summary>
        /// <param name="value">The name of the JavaScript function which will be called to get the item  tooltip.</param>
        public SankeyTooltipSettingsBuilder LinkTemplateHandler(string value)
        {
            container.LinkTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Sets the link template by using the specified typed lambda expression.
        /// </summary>
        public SankeyTooltipSettingsBuilder LinkTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // The typed template's output is stored in LinkTemplateHandler, not LinkTemplate. A
            // later LinkTemplateHandler call replaces it, and an earlier one is overwritten by
            // this call.
            container.LinkTemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Sets the nodeTemplate property of Tooltip.
        /// </summary>
        /// <param name="value">Function or a template string. When using a string value, you can use the following options to reference the data in the template:
        /// - `#= text #` - Template text of the node.
        /// - `#= color #` - Color of the node.
        /// - `#= value #` - Value of the node.</param>
        public SankeyTooltipSettingsBuilder NodeTemplate(string value) {
            container.NodeTemplate = value;
            return this;
        }

        /// <summary>
        /// Use this option instead of nodeTemplate when you have a script template element and want to reference it by its ID.
        /// </summary>
        /// <param name="value">The ID to look for when trying to resolve the data item template of the node.</param>
        public SankeyTooltipSettingsBuilder NodeTemplateId(string value) {
            container.NodeTemplateId = value;
            return this;
        }

        /// <summary>
        /// Defines the node template with a Razor Partial View file.
        /// </summary>
        /// <param name="value">the path to the desired template.</param>
        public SankeyTooltipSettingsBuilder NodeTemplateView(Microsoft.AspNetCore.Html.IHtmlContent value)
        {
            // Shares the NodeTemplate slot with NodeTemplate(string), so the last of the two calls
            // wins. A null value throws on ToHtmlString.
            container.NodeTemplate = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Sets the node text template handler (client-side).
        /// </summary>
        /// <param name="value">The name of the JavaScript function which will be called to get the item  tooltip.</param>
        public SankeyTooltipSettingsBuilder NodeTemplateHandler(string value)
        {
            container.NodeTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Sets the node template by using the specified typed lambda expression.
        /// </summary>
        public SankeyTooltipSettingsBuilder NodeTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // The typed template's output is stored in NodeTemplateHandler, not NodeTemplate. It
            // and NodeTemplateHandler overwrite each other, and whichever is called last wins.
            container.NodeTemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Sets the offset property of Tooltip
        /// </summary>
        /// <param name="value">The current point will be added to the offset.</param>
        public SankeyTooltipSettingsBuilder Offset(double value) {
            container.Offset = value;
            return this;
        }
    }
}
