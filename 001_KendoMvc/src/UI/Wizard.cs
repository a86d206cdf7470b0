/*
 * Describes a Kendo Wizard: WriteHtml emits an empty div with the Id and HTML attributes, and
 * WriteInitializationScript starts the client widget on Selector with the options from Serialize.
 * The steps, each with its own buttons, travel only in those options, through WizardStep and
 * WizardStepButton.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A wizard: a sequence of steps with a stepper and the buttons that move between them.
    /// </summary>
    public class Wizard : WidgetBase
    {
        public Wizard(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Steps = new List<WizardStep>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string ContentPosition { get; set; }

        public bool? LoadOnDemand { get; set; }

        public bool? ReloadOnSelect { get; set; }

        public bool? ValidateForms { get; set; }

        public List<WizardStep> Steps { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of Events rather than base.Serialize(), so the handlers are
            // included while the Events dictionary itself is not changed by the keys added below.
            var json = new Dictionary<string, object>(Events);

            if (ContentPosition.HasValue())
            {
                json["contentPosition"] = ContentPosition;
            }

            if (LoadOnDemand.HasValue)
            {
                json["loadOnDemand"] = LoadOnDemand;
            }

            if (ReloadOnSelect.HasValue)
            {
                json["reloadOnSelect"] = ReloadOnSelect;
            }

            if (ValidateForms.HasValue)
            {
                json["validateForms"] = ValidateForms;
            }

            // Steps is created in the constructor and never null; an empty list leaves the steps
            // key out, and each step is serialized through its own ToJson.
            if (Steps.Any())
            {
                json["steps"] = Steps.Select(item => item.ToJson());
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Wizard", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div").Attribute("id", Id).Attributes(HtmlAttributes).WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
