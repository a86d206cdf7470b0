using System;
using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the suffix adornment of a MultiColumnComboBox: its icon, template and separator.
    /// </summary>
    public class MultiColumnComboBoxSuffixOptionsSettingsBuilder
    {
        public MultiColumnComboBoxSuffixOptionsSettingsBuilder(MultiColumnComboBoxSuffixOptionsSettings container)
        {
            Container = container;
        }

        protected MultiColumnComboBoxSuffixOptionsSettings Container
        {
            get;
            private set;
        }

        public MultiColumnComboBoxSuffixOptionsSettingsBuilder Icon(string icon)
        {
            Container.Icon = icon;
            return this;
        }

        public MultiColumnComboBoxSuffixOptionsSettingsBuilder Icon(Action<MultiColumnComboBoxSuffixOptionsIconSettingsBuilder> configurator)
        {
            Container.IconSettings.MultiColumnComboBox = Container.MultiColumnComboBox;
            configurator(new MultiColumnComboBoxSuffixOptionsIconSettingsBuilder(Container.IconSettings));
            return this;
        }

        public MultiColumnComboBoxSuffixOptionsSettingsBuilder Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public MultiColumnComboBoxSuffixOptionsSettingsBuilder TemplateId(string templateId)
        {
            Container.TemplateId = templateId;
            return this;
        }

        public MultiColumnComboBoxSuffixOptionsSettingsBuilder TemplateView(IHtmlContent templateView)
        {
            Container.Template = templateView.PartialViewToString();
            return this;
        }

        public MultiColumnComboBoxSuffixOptionsSettingsBuilder TemplateHandler(string templateHandler)
        {
            Container.TemplateHandler = templateHandler;
            return this;
        }

        public MultiColumnComboBoxSuffixOptionsSettingsBuilder Template<TModel>(TemplateBuilder<TModel> template)
        {
            Container.TemplateHandler = template.ToString();
            return this;
        }

        public MultiColumnComboBoxSuffixOptionsSettingsBuilder Separator(bool value)
        {
            Container.Separator = value;
            return this;
        }
    }
}
