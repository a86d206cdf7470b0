/*
 * Shared base for drop-down tag helpers that turns collected settings into the client
 * initialization options. Child tag helpers assign themselves to the Animation, Popup, Virtual and
 * Datasource properties, and named template strings go into Templates. SerializeSettings merges
 * these into the dictionary from the base class. GetInitializationScript calls SerializeSettings
 * and passes the result, with the selector, to the initializer under the name "DropDown". The
 * output only reflects children that have set these properties before serialization runs.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    public class DropDownBaseTagHelper : TagHelperBase, IDataBoundWidget<DataSourceTagHelper>, ITemplateComponent
    {
        /// <summary>
        /// Keys looked up in Templates. Each maps to one client template option whose value is the
        /// stored string.
        /// </summary>
        private const string FixedGroupTemplateName = "fixed-group-template";
        private const string GroupTemplateName = "group-template";
        private const string HeaderTemplateName = "header-template";
        private const string FooterTemplateName = "footer-template";
        private const string NoDataTemplateName = "no-data-template";

        /// <summary>
        /// HtmlAttributeNotBound keeps Razor from binding this from an attribute, so it is filled
        /// in code. Its keys are the template tag names above.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates
        {
            get;
        } = new Dictionary<string, string>();

        public DropDownBaseTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public DropDownPopupAnimationSettingsTagHelper Animation
        {
            get;
            set;
        }

        [HtmlAttributeNotBound]
        public DropDownPopupSettingsTagHelper Popup
        {
            get;
            set;
        }

        [HtmlAttributeNotBound]
        public DropDownVirtualSettingsTaghelper Virtual
        {
            get;
            set;
        }

        [HtmlAttributeNotBound]
        public DataSourceTagHelper Datasource
        {
            get;
            set;
        }

        public string DatasourceId
        {
            get;
            set;
        }

        /// <summary>
        /// Overridden to write nothing, so this base adds no markup of its own.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
        }

        public System.Collections.Generic.IEnumerable<object> BindTo
        {
            get;
            set;
        }

        internal System.Collections.IEnumerable Data { get; set; }

        /// <summary>
        /// Returns a new empty dictionary, so this class contributes no event options.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var result = new Dictionary<string, object>();

            return result;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Each template found is wrapped in a ClientHandlerDescriptor, with the stored string
            // as HandlerName. A missing key adds no option.
            if (Templates.ContainsKey(FixedGroupTemplateName))
            {
                settings["fixedGroupTemplate"] = new ClientHandlerDescriptor { HandlerName = Templates[FixedGroupTemplateName] };
            }

            if (Templates.ContainsKey(GroupTemplateName))
            {
                settings["groupTemplate"] = new ClientHandlerDescriptor { HandlerName = Templates[GroupTemplateName] };
            }

            if (Templates.ContainsKey(HeaderTemplateName))
            {
                settings["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = Templates[HeaderTemplateName] };
            }

            if (Templates.ContainsKey(FooterTemplateName))
            {
                settings["footerTemplate"] = new ClientHandlerDescriptor { HandlerName = Templates[FooterTemplateName] };
            }

            if (Templates.ContainsKey(NoDataTemplateName))
            {
                settings["noDataTemplate"] = new ClientHandlerDescriptor { HandlerName = Templates[NoDataTemplateName] };
            }

            if (Animation != null)
            {
                var animationSettings = Animation.Serialize();

                // The serialized animation is used when it is non-empty and Enabled is unset or
                // true. Otherwise only an explicit false is written, as animation = false. For
                // example, Enabled = false gives animation = false whatever the children set,
                // while Enabled = true with nothing serialized writes nothing.
                if (animationSettings.Any() && (!Animation.Enabled.HasValue || Animation.Enabled.Value))
                {
                    settings["animation"] = animationSettings;
                }
                else if (Animation.Enabled.HasValue)
                {
                    if (!Animation.Enabled.Value)
                    {
                        settings["animation"] = Animation.Enabled;
                    }
                }
            }

            if (Popup != null)
            {
                var popupSettings = Popup.Serialize();

                // The popup option is set only when serialization yields at least one entry.
                if (popupSettings.Any())
                {
                    settings["popup"] = popupSettings;
                }
            }

            if (Virtual != null)
            {
                var virtualSettings = Virtual.Serialize();

                // Same test as animation, with a different fallback. An empty serialization with
                // Enabled = true writes virtual = true, and Enabled = false writes no virtual
                // option at all, even when settings exist.
                if(virtualSettings.Any() && (!Virtual.Enabled.HasValue || Virtual.Enabled.Value))
                {
                    settings["virtual"] = virtualSettings;
                }
                else if(Virtual.Enabled.HasValue)
                {
                    if(Virtual.Enabled.Value)
                    {
                        settings["virtual"] = Virtual.Enabled;
                    }
                }
            }

            // The data source sources exclude each other, in this order: DatasourceId when
            // HasValue, then the Datasource child, then BindTo. With none of them, no data source
            // option is set.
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
                settings["dataSource"] = BindTo;
            }

            return settings;
        }

        /// <summary>
        /// Serializes again on every call, so the script reflects the properties as they stand at
        /// that moment.
        /// </summary>
        protected override string GetInitializationScript()
        {
            var settings = SerializeSettings();

            return Initializer.Initialize(Selector, "DropDown", settings);
        }
    }
}
