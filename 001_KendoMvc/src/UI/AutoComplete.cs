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
    /// An auto-complete: a text input that suggests items of its list as the user types.
    /// </summary>
    public class AutoComplete : DropDownListBase, IFormEditor
    {
        public AutoComplete(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, viewData, urlGenerator)
        {
            Messages = new MessagesSettings();
            PrefixOptions = new PrefixOptionsSettings();
            SuffixOptions = new SuffixOptionsSettings();
        }

        public bool? ClearButton { get; set; }

        public string DataValueField { get; set; }

        public bool? EnforceMinLength { get; set; }

        public string Filter { get; set; }

        public bool? HighlightFirst { get; set; }

        public int? MinLength { get; set; }

        public string Placeholder { get; set; }

        public string Separator { get; set; }

        public bool? Suggest { get; set; }

        public string InputMode { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public MessagesSettings Messages { get; private set; }

        public PrefixOptionsSettings PrefixOptions { get; private set; }

        public SuffixOptionsSettings SuffixOptions { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = SeriailzeBaseOptions();

            if (ClearButton.HasValue)
            {
                json["clearButton"] = ClearButton;
            }

            if (DataValueField.HasValue())
            {
                json["dataValueField"] = DataValueField;
            }

            if (EnforceMinLength.HasValue)
            {
                json["enforceMinLength"] = EnforceMinLength;
            }

            if (Filter.HasValue())
            {
                json["filter"] = Filter;
            }

            if (HighlightFirst.HasValue)
            {
                json["highlightFirst"] = HighlightFirst;
            }

            if (MinLength.HasValue)
            {
                json["minLength"] = MinLength;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Separator.HasValue())
            {
                json["separator"] = Separator;
            }

            if (Suggest.HasValue)
            {
                json["suggest"] = Suggest;
            }

            if (InputMode.HasValue())
            {
                json["inputMode"] = InputMode;
            }

            if (Size.HasValue)
            {
                json["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Value.Serialize();
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            var prefixOptions = PrefixOptions.ToJson();
            if (prefixOptions.Any())
            {
                json["prefixOptions"] = prefixOptions;
            }

            var suffixOptions = SuffixOptions.ToJson();
            if (suffixOptions.Any())
            {
                json["suffixOptions"] = suffixOptions;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "AutoComplete", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new Kendo.Mvc.UI.Html.DropDownListHtmlBuilderBase(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
