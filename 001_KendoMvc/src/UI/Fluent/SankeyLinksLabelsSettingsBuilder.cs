using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    ///<summary>
    /// Fluent interface for configuring the Sankey links labels settings.
    ///</summary>
    public class SankeyLinksLabelsSettingsBuilder: IHideObjectMembers
    {
        private readonly SankeyLinksLabelsSettings container;

        public SankeyLinksLabelsSettingsBuilder(SankeyLinksLabelsSettings settings)
        {
            container = settings;
        }
        #region Methods

        /// <summary>
        /// Sets the template used for the accessible description of the links.
        /// </summary>
        public SankeyLinksLabelsSettingsBuilder AriaTemplate(string value)
        {
            container.AriaTemplate = value;
            return this;
        }

        public SankeyLinksLabelsSettingsBuilder AriaTemplateId(string value)
        {
            // Kept in a field separate from AriaTemplate, so setting the id does not clear an
            // inline template.
            container.AriaTemplateId = value;
            return this;
        }

        public SankeyLinksLabelsSettingsBuilder AriaTemplateView(Microsoft.AspNetCore.Html.IHtmlContent value)
        {
            // Writes the same AriaTemplate field as AriaTemplate(string), so whichever is called
            // last wins; a null value throws here.
            container.AriaTemplate = value.ToHtmlString();
            return this;
        }

        /// <summary>
        /// Defines a JavaScript handler that renders the accessible description of the links.
        /// </summary>
        public SankeyLinksLabelsSettingsBuilder AriaTemplateHandler(string value)
        {
            container.AriaTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Sets a template builder whose output is used as the handler for the accessible description of the links.
        /// </summary>
        public SankeyLinksLabelsSettingsBuilder AriaTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // This overload fills AriaTemplateHandler, not AriaTemplate, and so replaces any
            // handler name set by AriaTemplateHandler.
            container.AriaTemplateHandler = template.ToHtmlString();
            return this;
        }
        #endregion
    }
}
