/*
 * Renders a radio button widget as a self-closing radio input plus a client initialization script
 * that targets the input's id and carries the options from Serialize. Serialize starts from the
 * event handlers and adds only the options that were set. When Checked is unset, it works out the
 * checked state by comparing the model state or view data for Name against Value. The id is
 * recomputed on every read by RenderId, so it follows the current Value and HTML attributes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using System.IO;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;


namespace Kendo.Mvc.UI
{
    public class RadioButton : WidgetBase
    {
        public RadioButton(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator) : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Gets or sets whether the RadioButton should be checked.
        /// </summary>
        public bool? Checked { get; set; }

        /// <summary>
        /// Gets or sets whether the RadioButton value is HTML encoded.
        /// </summary>
        public bool? Encoded { get; set; }
        
        /// <summary>
        /// Gets or sets the RadioButton label.
        /// </summary>
        public string Label { get; set; }
        
        /// <summary>
        /// Gets or sets the size. Supported values are: small, medium, large.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Gets or sets the RadioButton value.
        /// </summary>
        public object Value { get; set; }
         
        /// <summary>
        /// Gets or sets whether the RadioButton is enabled.
        /// </summary>
        public bool? Enabled { get; set; }
        
        public override string Id
        {
            get
            {
                return RenderId();
            }
        }
         
        #region Rendering
        
        public override void WriteInitializationScript(TextWriter writer)
        {
            // Inside a client template the hash is escaped so the selector reaches the generated
            // script as a literal "#id".
            writer.Write(Initializer.Initialize((IsInClientTemplate ? "\\#" : "#") + Id, "RadioButton", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Seeding the dictionary with Events places the event handlers in the same settings
            // object as the options.
            var settings = new Dictionary<string, object>(this.Events);

            if (Checked.HasValue)
            {
                settings["checked"] = Checked;
            }
            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }
            if (Label.HasValue())
            {
                settings["label"] = Label;
            }
            if (Size != null)
            {
                settings["size"] = Size.HasValue ? Size.Value.Serialize() : null ;
            }
            if (Value != null)
            {
                settings["value"] = Value.ToString();
            }
            if (Enabled != null)
            {
                settings["enabled"] = Enabled;
            }
            // The "checked" key is therefore always present: either the explicit value or the
            // model-derived result, which may be false.
            if (Checked == null)
            {
                settings["checked"] = IsCheckedFromModel();
            }


            return settings;
        }

        /// <summary>
        /// Renders the markup for the editor.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <returns></returns>
        protected override void WriteHtml(TextWriter writer)
        {
            var attributes = new Dictionary<string, object>()
            {
                { "name", Name },
                { "id", Id },
                { "type", "radio"}
            };

            // User attributes are copied after the defaults, so an "id", "name" or even "type" in
            // HtmlAttributes replaces the computed one. A custom id still matches the script
            // selector because RenderId also prefers HtmlAttributes["id"].
            HtmlAttributes.ToList().ForEach(x => attributes[x.Key] = x.Value);

            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(attributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }

        #endregion

        /// <summary>
        /// The source of the value is chosen in this order: a ModelState attempted value, then a
        /// predefined or enum model value, then any non-null model when ModelMetadata exists. The
        /// result is true only when that text is non-empty and exactly equals Value.ToString(). For
        /// example, with Name "Color", Value "Red" and a posted attempted value "Red", the result
        /// is true; with no posted value and a model of "Blue", it is false.
        /// </summary>
        protected virtual bool IsCheckedFromModel()
        {
            var value = "";
            var expected = "";
            Microsoft.AspNetCore.Mvc.ModelBinding.ModelStateEntry state;

            var model = Name.HasValue() ? ViewData.Eval(Name) : null;

            if (Value != null)
            {
                expected = Value.ToString();
            }

            if (ViewData.ModelState.TryGetValue(Name, out state) && state.AttemptedValue != null)
            {
                value = state.AttemptedValue;
            }
            else if (model != null && (model.GetType().IsPredefinedType() || model.GetType().IsEnumType()))
            {
                value = model.ToString();
            }
            else if (ModelMetadata != null && model != null)
            {
                value = model.ToString();
            }

            return value.HasValue() && value == expected;
        }

        /// <summary>
        /// An id in HtmlAttributes wins; otherwise the Value is appended so that radios sharing a
        /// name get distinct ids. For example, a base id of "gender" with Value "female" gives
        /// "gender_female".
        /// </summary>
        private string RenderId()
        {
            if (HtmlAttributes.ContainsKey("id"))
            {
                return HtmlAttributes["id"].ToString();
            }

            if (Value != null)
            {
                return base.Id + "_" + Value.ToString().RemoveWhiteSpace();
            }

            return base.Id;
        }
    }
}
