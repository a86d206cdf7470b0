/*
 * Configures a Sankey chart title fluently. Plain values such as text, colours, font, visibility,
 * alignment and position are assigned straight onto the wrapped settings object. Border, Margin
 * and Padding each build a child builder around the matching child settings and pass it to a
 * caller delegate that runs immediately. Every method returns this builder, so a chain like
 * Text(...).Border(b => b.Width(2)).Visible(true) writes all three values into the same title
 * settings.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public  class SankeyTitleSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyTitleSettings container;

        public SankeyTitleSettingsBuilder(SankeyTitleSettings settings)
        {
            container = settings;
        }

        public SankeyTitleSettingsBuilder Background(string value)
        {
            container.Background = value;

            return this;
        }

        public SankeyTitleSettingsBuilder Border(Action<SankeyTitleBorderSettingsBuilder> configurator)
        {
            // The delegate runs before this method returns, so its settings are applied in call
            // order. A null configurator throws NullReferenceException.
            configurator(new SankeyTitleBorderSettingsBuilder(container.Border));
            return this;
        }

        public SankeyTitleSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        public SankeyTitleSettingsBuilder Description(string value)
        {
            container.Description = value;

            return this;
        }

        public SankeyTitleSettingsBuilder Font(string value)
        {
            container.Font = value;

            return this;
        }

        public SankeyTitleSettingsBuilder Margin(Action<SankeyTitleMarginSettingsBuilder> configurator)
        {
            configurator(new SankeyTitleMarginSettingsBuilder(container.Margin));
            return this;
        }

        public SankeyTitleSettingsBuilder Padding(Action<SankeyTitlePaddingSettingsBuilder> configurator)
        {
            // Here Padding takes a delegate over four sides, unlike the nodes builder, whose
            // Padding takes a single double.
            configurator(new SankeyTitlePaddingSettingsBuilder(container.Padding));
            return this;
        }

        public SankeyTitleSettingsBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }

        public SankeyTitleSettingsBuilder Visible(bool value)
        {
            container.Visible = value;

            return this;
        }

        public SankeyTitleSettingsBuilder Align(LabelAlign value)
        {
            container.Align = value;

            return this;
        }

        public SankeyTitleSettingsBuilder Position(TitlePosition value)
        {
            container.Position = value;

            return this;
        }
    }
}
