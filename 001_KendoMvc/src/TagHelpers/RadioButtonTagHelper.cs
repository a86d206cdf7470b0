using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Input that can be grouped together to act as a switch between options.
    /// </summary>
    [HtmlTargetElement("kendo-radiobutton")]
    public class RadioButtonTagHelper : TagHelperBase
    {
        public ModelExpression For { get; set; }

        public RadioButtonTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            //Force the children to execute
            await output.GetChildContentAsync();

            // Base processing runs only after the child content has been awaited, so anything the
            // children set is in place before serialization.
            await base.ProcessAsync(context, output);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            // The value is always sent in its string form, so the number 5 reaches the client as
            // "5".
            if (Value != null)
            {
                settings["value"] = Value.ToString();
            }

            return settings;
        }

        /// <summary>
        ///  The value of the RadioButton component.
        /// </summary>
        public object Value { get; set; }

        protected override void WriteHtml(TagHelperOutput output)
        {
            ModelExplorer explorer = null;

            // A For binding replaces Name with the model expression name. Checked is derived from
            // the model only when the model is a non-null boolean; otherwise Checked keeps its
            // assigned value.
            if (For != null)
            {
                explorer = For.ModelExplorer;

                var metadata = For.Metadata;

                Name = For.Name;

                if (explorer.Model != null && For.Model.GetType().IsBoolean())
                {
                    Checked = Convert.ToBoolean(For.Model);
                }
            }
           
            GenerateId(output);

            var htmlAttributes = new Dictionary<string, object>();

            var inputTag = Generator.GenerateRadioInput(ViewContext, explorer, RenderId(), For != null ? For.Name : Name, null, string.Empty, htmlAttributes);

            output.TagName = "input";
            output.MergeAttributes(inputTag);
        }

        /// <summary>
        /// Uses the same RenderId as WriteHtml, so the script targets the input that was actually
        /// rendered.
        /// </summary>
        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(IdPrefix + RenderId(), "RadioButton", Serialize());
        }

        /// <summary>
        /// Radio buttons sharing an Id get distinct element ids by appending their value with
        /// whitespace removed. For example, Id "opt" and Value "Yes No" give "opt_YesNo", while a
        /// null Value leaves Id unchanged.
        /// </summary>
        private string RenderId()
        {
            if (Value == null)
            {
                return Id;
            }

            return Id + "_" + Value.ToString().RemoveWhiteSpace();
        }

        /// <summary>
        ///  Sets the name of the global event handler which will be called on the change event of a RadioButton component.
        /// </summary>
        public string OnChange { get; set; }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var settings = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                settings["change"] = CreateHandler(OnChange);
            }

            return settings;
        }

        /// <summary>
        ///  If set to true the component will be rendered in a checked state.
        /// </summary>
        public bool? Checked { get; set; }

        /// <summary>
        ///  If set to true the component will be enabled and fully functional. Set to false to disable the component.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        ///  If set to true the label of the component will be HTML-encoded.
        /// </summary>
        public bool? Encoded { get; set; }

        /// <summary>
        ///  The label of the component.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        ///  The size of the component.
        /// </summary>
        public ComponentSize ? Size { get; set; }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Checked != null)
            {
                settings["checked"] = Checked;
            }

            if (Enabled != null)
            {
                settings["enabled"] = Enabled;
            }

            if (Encoded != null)
            {
                settings["encoded"] = Encoded;
            }

            if (Label.HasValue())
            {
                settings["label"] = Label;
            }

            // The nullable enum is converted by its Serialize extension into the value the client
            // widget expects.
            if (Size != null)
            {
                settings["size"] = (Size as ComponentSize?).Serialize();
            }

            return settings;
        }
    }
}
