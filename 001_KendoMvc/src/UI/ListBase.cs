/*
 * Holds the options shared by the list widgets and turns them into one client-options dictionary.
 * Derived widgets call SeriailzeBaseOptions, which starts from a copy of the event handlers and
 * adds each option only when it is set; the widgets then add their own keys. The settings objects
 * created in the constructor are read without null checks during serialization. All five template
 * groups go through SerializeTemplate, which picks one source per template.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Base of the list widgets (drop-down list, combo box, auto-complete, multi-select): the data
    /// source, the text field, the templates of the list, its popup, animation, virtualization and
    /// label. SeriailzeBaseOptions writes what is set; the widgets add their own options to it.
    /// </summary>
    public abstract class ListBase : WidgetBase
    {
        /// <summary>
        /// Every settings object is created here because SeriailzeBaseOptions dereferences
        /// DataSource, Animation, PopupSettings, VirtualSettings and Label directly. Their setters
        /// are private, so outside code cannot replace them with null.
        /// </summary>
        protected ListBase(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, viewData)
        {
            UrlGenerator = urlGenerator;
            DataSource = new DataSource();
            Animation = new PopupAnimation();
            PopupSettings = new PopupSettings();
            VirtualSettings = new VirtualSettings();
            Label = new LabelSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public DataSource DataSource { get; private set; }

        public string DataSourceId { get; set; }

        public string DataTextField { get; set; }

        public int? Delay { get; set; }

        public bool? Enabled { get; set; }

        public bool? IgnoreCase { get; set; }

        public int? Height { get; set; }

        public string FixedGroupTemplate { get; set; }
        public string FixedGroupTemplateId { get; set; }
        public string FixedGroupTemplateHandler { get; set; }

        public string GroupTemplate { get; set; }
        public string GroupTemplateId { get; set; }
        public string GroupTemplateHandler { get; set; }

        public string HeaderTemplate { get; set; }
        public string HeaderTemplateId { get; set; }
        public string HeaderTemplateHandler { get; set; }

        public string FooterTemplate { get; set; }
        public string FooterTemplateId { get; set; }
        public string FooterTemplateHandler { get; set; }

        public string NoDataTemplate { get; set; }
        public string NoDataTemplateId { get; set; }
        public string NoDataTemplateHandler { get; set; }

        public PopupAnimation Animation { get; private set; }

        public PopupSettings PopupSettings { get; private set; }

        public bool? ValuePrimitive { get; set; }

        public VirtualSettings VirtualSettings { get; private set; }

        public LabelSettings Label { get; private set; }

        public AdaptiveMode? AdaptiveMode { get; set; }

        public string AdaptiveTitle { get; set; }

        public string AdaptiveSubtitle { get; set; }

        /// <summary>
        /// The prefix of a template id in the selector that reads the template's markup.
        /// </summary>
        public string IdPrefix
        {
            get { return "#"; }
        }

        /// <summary>
        /// An id wins over a handler and a handler over inline markup; nothing set writes nothing.
        /// </summary>
        protected void SerializeTemplate(IDictionary<string, object> json, string key, string template, string templateId, string templateHandler)
        {
            if (templateId.HasValue())
            {
                // For templateId "itemTpl" the handler text is jQuery('#itemTpl').html(), so the
                // client reads that element's markup.
                json[key] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IdPrefix, templateId) };
            }
            else if (templateHandler.HasValue())
            {
                json[key] = new ClientHandlerDescriptor { HandlerName = templateHandler };
            }
            else if (template.HasValue())
            {
                json[key] = template;
            }
        }

        protected virtual IDictionary<string, object> SeriailzeBaseOptions()
        {
            // This is a copy, so adding options never changes the Events dictionary itself.
            var json = new Dictionary<string, object>(Events);

            // The data source goes out by id, as a full configuration (remote or custom), or as
            // the local items alone.
            if (DataSourceId.HasValue())
            {
                json["dataSourceId"] = DataSourceId;
            }
            else if (DataSource.Transport.Read.Url.HasValue() || DataSource.Type.GetValueOrDefault() == DataSourceType.Custom)
            {
                // A read URL or the Custom type needs the whole configuration, transport included.
                // DataSourceId, when set, takes precedence over both and over local data.
                json["dataSource"] = DataSource.ToJson();
            }
            else if (DataSource.Data != null)
            {
                // Local items go out as the bare collection, not wrapped in a data object.
                json["dataSource"] = DataSource.Data;
            }

            if (DataTextField.HasValue())
            {
                json["dataTextField"] = DataTextField;
            }

            if (Delay.HasValue)
            {
                json["delay"] = Delay;
            }

            if (Enabled == false)
            {
                // Only an explicit false writes the key; null and true both leave it out.
                json["enable"] = false;
            }

            if (IgnoreCase.HasValue)
            {
                json["ignoreCase"] = IgnoreCase;
            }

            if (Height.HasValue)
            {
                json["height"] = Height;
            }

            // Each template key is filled from at most one of its three sources, and a group with
            // nothing set leaves its key out.
            SerializeTemplate(json, "fixedGroupTemplate", FixedGroupTemplate, FixedGroupTemplateId, FixedGroupTemplateHandler);
            SerializeTemplate(json, "groupTemplate", GroupTemplate, GroupTemplateId, GroupTemplateHandler);
            SerializeTemplate(json, "headerTemplate", HeaderTemplate, HeaderTemplateId, HeaderTemplateHandler);
            SerializeTemplate(json, "footerTemplate", FooterTemplate, FooterTemplateId, FooterTemplateHandler);
            SerializeTemplate(json, "noDataTemplate", NoDataTemplate, NoDataTemplateId, NoDataTemplateHandler);

            var animation = Animation.ToJson();
            if (animation.Any())
            {
                // Animation.ToJson nests its settings under an "animation" key, so only the inner
                // value is copied. A non-empty result must carry that key, or the indexer throws
                // KeyNotFoundException.
                json["animation"] = animation["animation"];
            }
            else if (!Animation.Enabled)
            {
                // When there are no animation settings, a disabled animation is still written as
                // false; an enabled one with no settings writes nothing.
                json["animation"] = false;
            }

            var popup = PopupSettings.SeriailzeOptions();
            if (popup.Any())
            {
                // Popup options are written only when SeriailzeOptions returns at least one entry.
                json["popup"] = popup;
            }

            if (ValuePrimitive.HasValue)
            {
                json["valuePrimitive"] = ValuePrimitive;
            }

            if (VirtualSettings.Enable)
            {
                // Virtualization settings are written only while Enable is true, whatever else
                // they hold.
                json["virtual"] = VirtualSettings.Serialize();
            }

            var label = Label.ToJson();
            if (label.Any())
            {
                json["label"] = label;
            }

            if (AdaptiveMode.HasValue)
            {
                // The enum goes out through its Serialize extension.
                json["adaptiveMode"] = AdaptiveMode.Value.Serialize();
            }

            if (AdaptiveTitle.HasValue())
            {
                json["adaptiveTitle"] = AdaptiveTitle;
            }

            if (AdaptiveSubtitle.HasValue())
            {
                json["adaptiveSubtitle"] = AdaptiveSubtitle;
            }

            return json;
        }
    }
}
