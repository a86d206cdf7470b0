/*
 * Renders a drop-down tree as a plain input and builds the client DropDownTree initialization from
 * the tag's attributes. ProcessAsync runs the child content first, so child tags such as the label
 * can hand themselves to this helper; only then does the base processing run. SerializeSettings
 * starts from the base settings and adds a key only for each attribute that was given, so unset
 * options never reach the script. SerializeEvents maps each On* attribute to a client handler
 * under the widget's event name.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Rendering;
    using Kendo.Mvc.SharedSettings.Interfaces;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The &lt;kendo-dropdowntree&gt; tag: an input and its DropDownTree script, bound to a &lt;hierarchical-datasource&gt; child, bind-to items or a datasource id.
    /// </summary>
    [HtmlTargetElement("kendo-dropdowntree")]
    public class DropDownTreeTagHelper : TagHelperBase, IDataBoundWidget<HierarchicalDataSourceTagHelper>
    {
        public DropDownTreeTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Excluded from attribute binding and supplied by the child content. It is used only when
        /// datasource-id is empty.
        /// </summary>
        [HtmlAttributeNotBound]
        public HierarchicalDataSourceTagHelper Datasource { get; set; }

        public string DatasourceId { get; set; }

        /// <summary>
        /// The items go into the script unchanged as the data source, but only when there is
        /// neither a datasource-id nor a nested data source.
        /// </summary>
        public IEnumerable<object> BindTo { get; set; }

        public string Value { get; set; }

        public bool? AutoBind { get; set; }

        public bool? AutoClose { get; set; }

        public bool? CheckAll { get; set; }

        public bool? Checkboxes { get; set; }

        public bool? ClearButton { get; set; }

        [HtmlAttributeName("datatextfield")]
        public string DataTextField { get; set; }

        [HtmlAttributeName("datavaluefield")]
        public string DataValueField { get; set; }

        public bool? Enable { get; set; }

        public string Filter { get; set; }

        public double? Height { get; set; }

        public bool? LoadOnDemand { get; set; }

        public double? MinLength { get; set; }

        public string Placeholder { get; set; }

        public string Template { get; set; }

        public string ValueTemplate { get; set; }

        public bool? ValuePrimitive { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public string OnChange { get; set; }

        public string OnClose { get; set; }

        public string OnDataBound { get; set; }

        public string OnFiltering { get; set; }

        public string OnOpen { get; set; }

        public string OnSelect { get; set; }

        /// <summary>
        /// Set by DropDownTreeLabelSettingsTagHelper.AddSelfToParent while the child content runs.
        /// It stays null when there is no &lt;label&gt; child.
        /// </summary>
        [HtmlAttributeNotBound]
        public DropDownTreeLabelSettingsTagHelper Label { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            // Value is tested against null here, so an empty string still puts value="" on the
            // input, while the script's value key is guarded by HasValue.
            if (Value != null)
            {
                htmlAttributes["value"] = Value;
            }

            // The generator builds the input's attributes from id, name and value, and these are
            // merged into the output. The output's own tag is replaced by a self-closing input
            // with its inner content cleared.
            var tag = Generator.GenerateTag("input", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // The script selects the element through Selector and passes what Serialize returns to
            // the DropDownTree client widget.
            return Initializer.Initialize(Selector, "DropDownTree", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Each event is added only when its attribute has a value. For example,
            // on-change="onChange" alone yields one entry, "change", which CreateHandler turns
            // into a handler.
            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            if (OnDataBound.HasValue())
            {
                events["dataBound"] = CreateHandler(OnDataBound);
            }

            if (OnFiltering.HasValue())
            {
                events["filtering"] = CreateHandler(OnFiltering);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // The value also goes into the script, alongside the value attribute on the input.
            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            // Nullable options are written whenever they were set, so an explicit false reaches
            // the settings. For example, checkboxes="false" gives checkboxes false, while leaving
            // the attribute out leaves the key out.
            if (AutoBind.HasValue)
            {
                settings["autoBind"] = AutoBind;
            }

            if (AutoClose.HasValue)
            {
                settings["autoClose"] = AutoClose;
            }

            if (CheckAll.HasValue)
            {
                settings["checkAll"] = CheckAll;
            }

            if (Checkboxes.HasValue)
            {
                settings["checkboxes"] = Checkboxes;
            }

            if (ClearButton.HasValue)
            {
                settings["clearButton"] = ClearButton;
            }

            if (DataTextField.HasValue())
            {
                settings["dataTextField"] = DataTextField;
            }

            if (DataValueField.HasValue())
            {
                settings["dataValueField"] = DataValueField;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }

            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

            if (LoadOnDemand.HasValue)
            {
                settings["loadOnDemand"] = LoadOnDemand;
            }

            if (MinLength.HasValue)
            {
                settings["minLength"] = MinLength;
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            if (ValueTemplate.HasValue())
            {
                settings["valueTemplate"] = ValueTemplate;
            }

            if (ValuePrimitive.HasValue)
            {
                settings["valuePrimitive"] = ValuePrimitive;
            }

            // Enum options go in through their Serialize extension rather than as raw enum values.
            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }
            // One data source key: the id wins over a nested data source, which wins over bind-to items.
            if (DatasourceId.HasValue())
            {
                settings["dataSourceId"] = DatasourceId;
            }
            else if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }
            else if (BindTo != null)
            {
                // Bind-to items share the dataSource key with a nested data source, so only one of
                // the two is ever written.
                settings["dataSource"] = BindTo;
            }

            if (Label != null)
            {
                var labelSettings = Label.Serialize();
                // An empty label dictionary is dropped, so a <label/> with no content, handler or
                // floating adds no label key.
                if (labelSettings.Any())
                {
                    settings["label"] = labelSettings;
                }
            }

            return settings;
        }
    }
}
