using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the Kendo MVC ChainOfThought.
    /// </summary>
    public class ChainOfThought : WidgetBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThought" /> class.
        /// </summary>
        /// <param name="viewContext">The view context.</param>
        /// <param name="initializer">The initializer.</param>
        /// <param name="urlGenerator">The url generator.</param>
        public ChainOfThought(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            SvgIconSettings = new ChainOfThoughtSvgIconSettings();
            Thoughts = new List<ChainOfThoughtThought>();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Specifies the label of the ChainOfThought.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> label</para>
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Specifies the secondary label that is displayed to the right of the label of the ChainOfThought.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> secondaryLabel</para>
        /// </summary>
        public string SecondaryLabel { get; set; }

        /// <summary>
        /// Gets or sets the settings used to configure the ChainOfThought Svg icon.
        /// </summary>
        public ChainOfThoughtSvgIconSettings SvgIconSettings { get; set; }

        /// <summary>
        /// Specifies the SVG template for the ChainOfThought icon.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> string</para>
        /// <para><b>MVVM property:</b> svgIcon</para>
        /// </summary>
        public string SvgIcon { get; set; }

        /// <summary>
        /// Specifies whether the ChainOfThought is completed, which changes the content rendered.
        /// <para><b>Default value:</b> false</para>
        /// <para><b>Property type:</b> boolean</para>
        /// <para><b>MVVM property:</b> completed</para>
        /// </summary>
        public bool? Completed { get; set; }

        /// <summary>
        /// Specifies whether the ChainOfThought is expanded.
        /// <para><b>Default value:</b> false</para>
        /// <para><b>Property type:</b> boolean</para>
        /// <para><b>MVVM property:</b> expanded</para>
        /// </summary>
        public bool? Expanded { get; set; }

        /// <summary>
        /// Specifies whether the ChainOfThought is expandable.
        /// <para><b>Default value:</b> true</para>
        /// <para><b>Property type:</b> boolean</para>
        /// <para><b>MVVM property:</b> expandable</para>
        /// </summary>
        public bool? Expandable { get; set; }

        /// <summary>
        /// A collection of <see cref="ChainOfThoughtThought"/> objects.
        /// </summary>
        public List<ChainOfThoughtThought> Thoughts { get; set; }

        /// <summary>
        /// Specifies the label displaying the number of lines added.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> number</para>
        /// <para><b>MVVM property:</b> linesAdded</para>
        /// </summary>
        public double? LinesAdded { get; set; }

        /// <summary>
        /// Specifies the label displaying the number of lines removed.
        /// <para><b>Default value:</b> null</para>
        /// <para><b>Property type:</b> number</para>
        /// <para><b>MVVM property:</b> linesRemoved</para>
        /// </summary>
        public double? LinesRemoved { get; set; }

        /// <summary>
        /// The handler used as the template of the ChainOfThought thought items.
        /// </summary>
        public string ThoughtTemplateHandler { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The widget is initialized on the client with the serialized options under the name
            // ChainOfThought before the base script is written.
            writer.Write(Initializer.Initialize(Selector, "ChainOfThought", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // The result starts as a copy of the registered events, so option keys written later
            // replace an event with the same key.
            var json = new Dictionary<string, object>(Events);

            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            if (SecondaryLabel.HasValue())
            {
                json["secondaryLabel"] = SecondaryLabel;
            }

            // A non-empty SvgIcon string takes precedence and the icon settings are then ignored;
            // the settings are emitted only when they produce at least one key.
            if (SvgIcon?.HasValue() ?? false)
            {
                json["svgIcon"] = SvgIcon;
            }
            else
            {
                var svgIconJson = SvgIconSettings.ToJson();

                if (svgIconJson.Any())
                {
                    json["svgIcon"] = svgIconJson;
                }
            }

            // The nullable flags are written only when set, so the client default applies
            // otherwise (for example, expandable stays true).
            if (Completed.HasValue)
            {
                json["completed"] = Completed;
            }

            if (Expanded.HasValue)
            {
                json["expanded"] = Expanded;
            }

            if (Expandable.HasValue)
            {
                json["expandable"] = Expandable;
            }

            // An empty thought list produces no thoughts key at all instead of an empty array.
            var thoughtsJson = Thoughts.ToJson();

            if (thoughtsJson.Any())
            {
                json["thoughts"] = thoughtsJson;
            }

            // Line counts are nullable, so zero is still sent; only an unset value is left out.
            if (LinesAdded.HasValue)
            {
                json["linesAdded"] = LinesAdded;
            }

            if (LinesRemoved.HasValue)
            {
                json["linesRemoved"] = LinesRemoved;
            }

            if (!string.IsNullOrEmpty(ThoughtTemplateHandler))
            {
                // The handler name is wrapped in a descriptor so it is emitted as a client-side
                // reference rather than as a quoted string.
                json["thoughtTemplate"] = new ClientHandlerDescriptor { HandlerName = ThoughtTemplateHandler };
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // Only the outer element is rendered on the server; the content is built on the client
            // from the initialization options.
            new ChainOfThoughtHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
