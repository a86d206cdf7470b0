/*
 * Renders a Stepper as an empty div and writes the script that builds the steps on the client from
 * the serialized options. Steps are not rendered as markup. Each StepperStep is sent through
 * ToJson in the steps array, in the order added, together with whichever flags and orientation
 * were set. An unset option leaves its key out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Stepper widget: its element and the client options that were set.
    /// </summary>
    public class Stepper : WidgetBase
    {
        public Stepper(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // The step list starts empty with a private setter, so callers add to it and Serialize
            // can test it with Any.
            Steps = new List<StepperStep>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? Indicator { get; set; }

        public bool? Label { get; set; }

        public bool? Linear { get; set; }

        public bool? SelectOnFocus { get; set; }

        public StepperOrientationType? Orientation { get; set; }

        public List<StepperStep> Steps { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Stepper", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            // The four flags are nullable, so false is sent explicitly while null leaves the key
            // out.
            if (Indicator.HasValue)
            {
                settings["indicator"] = Indicator;
            }
            if (Label.HasValue)
            {
                settings["label"] = Label;
            }
            if (Linear.HasValue)
            {
                settings["linear"] = Linear;
            }
            if (SelectOnFocus.HasValue)
            {
                settings["selectOnFocus"] = SelectOnFocus;
            }
            if (Orientation.HasValue)
            {
                // The orientation goes out through its Serialize extension as a name rather than a
                // number.
                settings["orientation"] = Orientation.Serialize();
            }
            if (Steps.Any())
            {
                // Select defers each step's ToJson until the settings are enumerated; an empty
                // list leaves the key out.
                settings["steps"] = Steps.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The div is written empty, with only the widget id and the user's attributes.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
