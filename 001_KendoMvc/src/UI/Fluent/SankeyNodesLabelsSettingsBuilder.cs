using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Html;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyNodesLabelsSettings"/>
    /// </summary>
    public class SankeyNodesLabelsSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Several methods write to the same AriaTemplate or AriaTemplateHandler fields, so when
        /// more than one is called the last call wins.
        /// </summary>
        private readonly SankeyNodesLabelsSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyNodesLabelsSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyNodesLabelsSettings"/> instance to configure.</param>
        public SankeyNodesLabelsSettingsBuilder(SankeyNodesLabelsSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyNodesLabelsSettings.AriaTemplate"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyNodesLabelsSettingsBuilder AriaTemplate(string value)
        {
            container.AriaTemplate = value;

            return this;
        }
        /// <summary>
        /// The id is stored in its own field and does not clear an inline template or handler that
        /// was set earlier.
        /// </summary>
        public SankeyNodesLabelsSettingsBuilder AriaTemplateId(string value)
        {
            container.AriaTemplateId = value;

            return this;
        }
        /// <summary>
        /// The rendered view markup is stored in AriaTemplate, replacing any string set by
        /// AriaTemplate(string); a null value throws here.
        /// </summary>
        public SankeyNodesLabelsSettingsBuilder AriaTemplateView(IHtmlContent value)
        {
            container.AriaTemplate = value.ToHtmlString();

            return this;
        }
        /// <summary>
        /// This writes the handler field, which the generic AriaTemplate overload also sets.
        /// </summary>
        public SankeyNodesLabelsSettingsBuilder AriaTemplateHandler(string value)
        {
            container.AriaTemplateHandler = value;

            return this;
        }
        /// <summary>
        /// Despite its name, this overload sets AriaTemplateHandler, not AriaTemplate, so it
        /// replaces a handler set by AriaTemplateHandler(string).
        /// </summary>
        public SankeyNodesLabelsSettingsBuilder AriaTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.AriaTemplateHandler = template.ToHtmlString();

            return this;
        }
    }
}
