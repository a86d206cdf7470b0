namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Base of the list widgets that show one item: the item template and the value bound to the
    /// widget's Name (a posted value first, then the set value, then the view data).
    /// </summary>
    public abstract class DropDownListBase : ListBase
    {
        protected DropDownListBase(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, viewData, urlGenerator)
        {
        }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public string Value { get; set; }

        protected override IDictionary<string, object> SeriailzeBaseOptions()
        {
            var json = base.SeriailzeBaseOptions();

            SerializeTemplate(json, "template", Template, TemplateId, TemplateHandler);

            var value = this.GetValue<string>(Value);
            if (value.HasValue())
            {
                json["value"] = value;
            }

            return json;
        }
    }
}
