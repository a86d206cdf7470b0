/*
 * Server-side model for the ToolCall widget. The view sets its properties; rendering then writes a
 * host div through ToolCallHtmlBuilder and an initialization script built from Serialize.
 * Serialize starts from the already registered event handlers and adds only the options that were
 * set. Nested settings objects for icons and messages are created in the constructor and emitted
 * only when their JSON has at least one entry. Template handler names are wrapped in
 * ClientHandlerDescriptor rather than written as plain strings.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    public class ToolCall : WidgetBase
    {
        public ToolCall(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;

            // Serialize calls ToJson on these three objects without a null check, so they are
            // created here and must stay non-null.
            Messages = new ToolCallMessagesSettings();
            StatusSVGIconSettings = new ToolCallStatusSVGIconSettings();
            SvgIconSettings = new ToolCallSvgIconSettings();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public ToolCallSvgIconSettings SvgIconSettings { get; set; }
        public string SvgIcon { get; set; }
        public string Label { get; set; }
        public string SecondaryLabel { get; set; }
        public bool? Expandable { get; set; }
        public bool? Expanded { get; set; }
        public object Parameters { get; set; }
        public object Result { get; set; }
        public string ApprovalText { get; set; }
        public string ErrorText { get; set; }
        public ToolCallStatusSVGIconSettings StatusSVGIconSettings { get; set; }
        public string StatusSVGIcon { get; set; }

        public string ParametersTemplateHandler { get; set; }
        public string ApprovalTemplateHandler { get; set; }
        public string ResultTemplateHandler { get; set; }
        public string ErrorTemplateHandler { get; set; }

        public ToolCallMessagesSettings Messages { get; set; }
        public ToolCallState? State { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The script names the widget "ToolCall", targets Selector and carries the options
            // from Serialize. It is written before whatever the base class appends.
            writer.Write(Initializer.Initialize(Selector, "ToolCall", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events first means any option set below replaces an event entry with the
            // same key.
            var options = new Dictionary<string, object>(Events);

            // A plain icon name wins over SvgIconSettings. The settings object is used only when
            // SvgIcon is null or empty and its JSON is non-empty.
            if (SvgIcon.HasValue()) { options["svgIcon"] = SvgIcon; }
            else
            {
                var svgIconSettings = SvgIconSettings.ToJson();
                if (svgIconSettings.Any())
                {
                    options["svgIcon"] = svgIconSettings;
                }
            }

            if (Label.HasValue()) { options["label"] = Label; }
            if (SecondaryLabel.HasValue()) { options["secondaryLabel"] = SecondaryLabel; }

            // Nullable flags are emitted only when set, so an explicit false still reaches the
            // options.
            if (Expandable.HasValue) { options["expandable"] = Expandable; }
            if (Expanded.HasValue) { options["expanded"] = Expanded; }

            // Any non-null object is passed through unchanged for the script serializer.
            if (Parameters != null) { options["parameters"] = Parameters; }
            if (Result != null) { options["result"] = Result; }

            if (ApprovalText.HasValue()) { options["approvalText"] = ApprovalText; }
            if (ErrorText.HasValue()) { options["errorText"] = ErrorText; }
            // Same precedence as svgIcon: the StatusSVGIcon string beats StatusSVGIconSettings.
            if (StatusSVGIcon.HasValue()) { options["statusSVGIcon"] = StatusSVGIcon; }
            else
            {
                var statusSVGIconSettings = StatusSVGIconSettings.ToJson();
                if (statusSVGIconSettings.Any())
                {
                    options["statusSVGIcon"] = statusSVGIconSettings;
                }
            }

            // Each non-empty template handler name becomes a ClientHandlerDescriptor under its
            // template key; null or empty names are skipped.
            if (!string.IsNullOrEmpty(ParametersTemplateHandler))
            {
                options["parametersTemplate"] = new ClientHandlerDescriptor{ HandlerName = ParametersTemplateHandler };
            }

            if (!string.IsNullOrEmpty(ApprovalTemplateHandler))
            {
                options["approvalTemplate"] = new ClientHandlerDescriptor{ HandlerName = ApprovalTemplateHandler };
            }

            if (!string.IsNullOrEmpty(ResultTemplateHandler))
            {
                options["resultTemplate"] = new ClientHandlerDescriptor{ HandlerName = ResultTemplateHandler };
            }

            if (!string.IsNullOrEmpty(ErrorTemplateHandler))
            {
                options["errorTemplate"] = new ClientHandlerDescriptor{ HandlerName = ErrorTemplateHandler };
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                options["messages"] = messages;
            }

            // For example, ToolCallState.AwaitingApproval is stored as "awaitingApproval".
            if (State != null) { options["state"] = State?.Serialize(); }

            return options;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // Markup for the host element comes before the base class output.
            new ToolCallHtmlBuilder(this).Build().WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
