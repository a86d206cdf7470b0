/*
 * Configures a Wizard widget. The flag and position setters write one property each on the
 * Component. Steps and Events hand the component's own step list and events dictionary to nested
 * builders, so configurators edit them in place and later calls build on earlier ones.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the Wizard widget.
    /// </summary>
    public class WizardBuilder : WidgetBuilderBase<Wizard, WizardBuilder>
    {
        public WizardBuilder(Wizard component) : base(component)
        {
        }

        public WizardBuilder ContentPosition(string value)
        {
            Component.ContentPosition = value;
            return this;
        }

        public WizardBuilder LoadOnDemand(bool value)
        {
            Component.LoadOnDemand = value;
            return this;
        }

        public WizardBuilder ReloadOnSelect(bool value)
        {
            Component.ReloadOnSelect = value;
            return this;
        }

        public WizardBuilder ValidateForms(bool value)
        {
            Component.ValidateForms = value;
            return this;
        }

        public WizardBuilder Steps(Action<WizardStepFactory> configurator)
        {
            // The factory receives Component.Steps itself, so a second Steps call works on the
            // same list rather than a fresh one.
            configurator(new WizardStepFactory(Component.Steps));
            return this;
        }

        public WizardBuilder Events(Action<WizardEventBuilder> configurator)
        {
            configurator(new WizardEventBuilder(Component.Events));
            return this;
        }
    }
}
