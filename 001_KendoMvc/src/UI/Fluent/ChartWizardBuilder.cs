namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures a <see cref="ChartWizard{T}"/>.
    /// </summary>
    public class ChartWizardBuilder<T> : WidgetBuilderBase<ChartWizard<T>, ChartWizardBuilder<T>> where T : class
    {
        public ChartWizardBuilder(ChartWizard<T> component)
            : base(component)
        {
        }

        public ChartWizardBuilder<T> DataColumns(Action<ChartWizardDataColumnFactory> configurator)
        {
            configurator(new ChartWizardDataColumnFactory(Component.DataColumns));
            return this;
        }

        /// <summary>
        /// Binds the wizard to local data.
        /// </summary>
        public ChartWizardBuilder<T> BindTo(IEnumerable<T> data)
        {
            Component.DataSource.Data = data;
            return this;
        }

        /// <summary>
        /// The Ajax data source the wizard reads its data from.
        /// </summary>
        public ChartWizardBuilder<T> DataSource(Action<DataSourceBuilder<T>> configurator)
        {
            configurator(new DataSourceBuilder<T>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));
            return this;
        }

        /// <summary>
        /// Uses the data source declared elsewhere on the page under this id.
        /// </summary>
        public ChartWizardBuilder<T> DataSourceId(string value)
        {
            Component.DataSourceId = value;
            return this;
        }

        public ChartWizardBuilder<T> Events(Action<ChartWizardEventBuilder> configurator)
        {
            configurator(new ChartWizardEventBuilder(Component.Events));
            return this;
        }

        public ChartWizardBuilder<T> State(Action<ChartWizardStateSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardStateSettingsBuilder<T>(Component.State));
            return this;
        }

        public ChartWizardBuilder<T> Messages(Action<ChartWizardMessagesSettingsBuilder<T>> configurator)
        {
            configurator(new ChartWizardMessagesSettingsBuilder<T>(Component.Messages));
            return this;
        }
    }
}
