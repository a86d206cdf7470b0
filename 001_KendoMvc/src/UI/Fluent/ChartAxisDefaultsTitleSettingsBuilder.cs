using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the title of the axis defaults.</summary>
    public class ChartAxisDefaultsTitleSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsTitleSettingsBuilder(ChartAxisDefaultsTitleSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsTitleSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The background color of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Background(string value)
        {
            this.Container.Background = value;

            return this;
        }

        /// <summary>The border of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Border(Action<ChartAxisDefaultsTitleBorderSettingsBuilder<T>> configurator)
        {
            this.Container.Border.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsTitleBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }

        /// <summary>The text color of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The font of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Font(string value)
        {
            this.Container.Font = value;

            return this;
        }

        /// <summary>The margin of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Margin(Action<ChartAxisDefaultsTitleMarginSettingsBuilder<T>> configurator)
        {
            this.Container.Margin.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsTitleMarginSettingsBuilder<T>(this.Container.Margin));

            return this;
        }

        /// <summary>The padding of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Padding(Action<ChartAxisDefaultsTitlePaddingSettingsBuilder<T>> configurator)
        {
            this.Container.Padding.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsTitlePaddingSettingsBuilder<T>(this.Container.Padding));

            return this;
        }

        /// <summary>The position of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Position(string value)
        {
            this.Container.Position = value;

            return this;
        }

        /// <summary>The rotation angle of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Rotation(double value)
        {
            this.Container.Rotation = value;

            return this;
        }

        /// <summary>The text of the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Text(string value)
        {
            this.Container.Text = value;

            return this;
        }

        /// <summary>Whether the title is visible.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>The name of the JavaScript function that draws the title.</summary>
        public ChartAxisDefaultsTitleSettingsBuilder<T> Visual(string handler)
        {
            this.Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }
    }
}
