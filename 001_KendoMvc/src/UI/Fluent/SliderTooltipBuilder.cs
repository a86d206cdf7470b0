/*
 * Fluent builder that writes tooltip options for a slider into the settings object passed to its
 * constructor.
 */
using Kendo.Mvc.UI.Fluent;
using System.Web;

namespace Kendo.Mvc.UI.Fluent
{
    public class SliderTooltipBuilder : IHideObjectMembers
    {
        private readonly SliderTooltipSettings settings;

        public SliderTooltipBuilder(SliderTooltipSettings settings)
        {
            this.settings = settings;
        }

        public SliderTooltipBuilder Format(string value)
        {
            // The format is stored as given.
            settings.Format = value;

            return this;
        }

        public SliderTooltipBuilder Enabled(bool value)
        {
            settings.Enabled = value;

            return this;
        }

        public SliderTooltipBuilder Template(string template)
        {
            settings.Template = template;
            // Setting a template turns the tooltip on and overrides an earlier Enabled(false).
            // Calling Enabled(false) afterwards still switches it off.
            settings.Enabled = true;
            return this;
        }
    }
}
