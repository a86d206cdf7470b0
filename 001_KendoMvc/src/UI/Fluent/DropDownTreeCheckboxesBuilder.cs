namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;
    /// <summary>
    /// Template, TemplateId and TemplateView all assign the same Template property, so whichever
    /// runs last wins.
    /// </summary>
    public class DropDownTreeCheckboxesBuilder
    {
        private readonly DropDownTreeCheckboxesSettings settings;

        public DropDownTreeCheckboxesBuilder(DropDownTreeCheckboxesSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Specifies whether the checkboxes are enabled.
        /// </summary>
        public virtual DropDownTreeCheckboxesBuilder Enabled(bool enabled)
        {
            settings.Enabled = enabled;
            return this;
        }

        /// <summary>
        /// Specifies whether the underlying nodes should be checked when their parent node gets checked.
        /// </summary>
        public virtual DropDownTreeCheckboxesBuilder CheckChildren(bool checkChildren)
        {
            settings.CheckChildren = checkChildren;

            return this;
        }

        /// <summary>
        /// Specifies the checkboxes template as javascript content. Used when the checkboxes are client-side binded.
        /// </summary>
        /// <param name="template">The checkboxes template classes as javascript content.</param>
        public DropDownTreeCheckboxesBuilder Template(string template)
        {
            settings.Template = template;

            return this;
        }

        /// <summary>
        /// Specifies a template from a script tag as content. Used when the checkboxes are client-side binded.
        /// </summary>
        /// <param name="templateId">The <code>id</code> of the template.</param>
        public DropDownTreeCheckboxesBuilder TemplateId(string templateId)
        {
            // Stores a client handler instead of a string, so the template is read from the page
            // element with this id when the script runs; templateId is inserted as is into the
            // jQuery selector, e.g. "tpl" gives jQuery('#tpl').html().
            settings.Template = new ClientHandlerDescriptor
            {
                HandlerName = string.Format("jQuery('#{0}').html()", templateId)
            };

            return this;
        }

        /// <summary>
        /// Specifies a template from a partial view. Used when the checkboxes are server-side binded.
        /// </summary>
        /// <param name="templateView">The object that represents a partial view.</param>
        public DropDownTreeCheckboxesBuilder TemplateView(Microsoft.AspNetCore.Html.IHtmlContent templateView)
        {
            // The partial view is stored as its rendered HTML string, not as a client handler.
            settings.Template = templateView.ToHtmlString();
            return this;
        }

        /// <summary>
        /// ONLY FOR INTERNAL USE - Internal template handler for server-side MVC.
        /// </summary>
        public DropDownTreeCheckboxesBuilder TemplateHandler(string value)
        {
            settings.TemplateHandler = value;
            return this;
        }

        /// <summary>
        /// Define an Razor view-independent inline template that will be rendered for each node when the widget binds to the datasource.
        /// </summary>
        /// <param name="template">The template delegate.</param>
        public DropDownTreeCheckboxesBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            // Goes to TemplateHandler rather than Template, so it does not replace a template set
            // by Template, TemplateId or TemplateView.
            settings.TemplateHandler = template.ToHtmlString();
            return this;
        }

        /// <summary>
        /// ONLY FOR INTERNAL USE, DO NOT USE! This method is the internal contract between the DropDownTree and the template wrappers, it sets the checkboxes name (id attribute of every single node item in the tree is set so that the checked state is preserved) 
        /// </summary>
        public DropDownTreeCheckboxesBuilder Name(string name)
        {
            // The name is used to set each node's id attribute so the checked state is preserved.
            settings.Name = name;

            return this;
        }
    }
}
