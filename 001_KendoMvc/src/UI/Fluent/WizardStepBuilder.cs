/*
 * Configures one step of a wizard by writing into the WizardStep passed to the constructor. Each
 * setter returns this builder. Buttons hands the step's own button list to a button factory, so
 * the buttons are edited in place.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures a step of a wizard.
    /// </summary>
    public class WizardStepBuilder : IHideObjectMembers
    {
        private readonly WizardStep container;

        public WizardStepBuilder(WizardStep step)
        {
            container = step;
        }

        public WizardStepBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        /// <summary>
        /// Content and ContentUrl are separate properties, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public WizardStepBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        public WizardStepBuilder ContentUrl(string value)
        {
            container.ContentUrl = value;
            return this;
        }

        public WizardStepBuilder ClassName(string value)
        {
            container.ClassName = value;
            return this;
        }

        public WizardStepBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public WizardStepBuilder Buttons(Action<WizardStepButtonFactory> configurator)
        {
            // The factory works on the step's Buttons list itself, so a second Buttons call
            // continues with the same list rather than starting a new one.
            configurator(new WizardStepButtonFactory(container.Buttons));
            return this;
        }
    }
}
