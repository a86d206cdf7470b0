using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the prefix adornment of a MultiColumnComboBox: its icon, template and separator.
    /// </summary>
    public class MultiColumnComboBoxPrefixOptionsSettingsBuilder
    {
        public MultiColumnComboBoxPrefixOptionsSettingsBuilder(MultiColumnComboBoxPrefixOptionsSettings container)
        {
            Container = container;
        }

        protected MultiColumnComboBoxPrefixOptionsSettings Container
        {
            get;
            private set;
        }

        public MultiColumnComboBoxPrefixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public MultiColumnComboBoxPrefixOptionsSettingsBuilder Icon(Action<MultiColumnComboBoxPrefixOptionsIconSettingsBuilder> configurator)
        {
            Container.IconSettings.MultiColumnComboBox = Container.MultiColumnComboBox;
            configurator(new MultiColumnComboBoxPrefixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        public MultiColumnComboBoxPrefixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public MultiColumnComboBoxPrefixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public MultiColumnComboBoxPrefixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public MultiColumnComboBoxPrefixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public MultiColumnComboBoxPrefixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public MultiColumnComboBoxPrefixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
