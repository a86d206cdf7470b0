using System;
using System.Linq.Expressions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Builder to configure the buttons of a wizard step.
    /// </summary>
    public class WizardStepButtonBuilder : IHideObjectMembers
    {
        /// <summary>
        /// All setters mutate this passed-in button, so values set here change the caller's object
        /// directly.
        /// </summary>
        private readonly WizardStepButton container;

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardStepButtonBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public WizardStepButtonBuilder(WizardStepButton settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets whether the button should be enabled.
        /// </summary>
        public WizardStepButtonBuilder Enabled(bool value)
        {
            container.Enabled = value;

            return this;
        }

        /// <summary>
        /// Sets the name of the button.
        /// </summary>
        public WizardStepButtonBuilder Name(string value)
        {
            // The name is stored as given, with no check for null, empty or duplicate names among
            // the step's buttons.
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Sets whether the button is a primary button.
        /// </summary>
        public WizardStepButtonBuilder Primary(bool value)
        {
            container.Primary = value;

            return this;
        }

        /// <summary>
        /// Sets the text of the button.
        /// </summary>
        public WizardStepButtonBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }

        /// <summary>
        /// Sets the JavaScript event handler invoked when the button is clicked.
        /// </summary>
        public WizardStepButtonBuilder Click(string handler)
        {
            // Only the handler name is stored, so the string must name a client-side JavaScript
            // function; each call replaces the earlier handler rather than adding one.
            container.Click = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        /// <summary>
        /// Explicit implementation of IHideObjectMembers keeps GetType off the fluent member list
        /// while still returning the runtime type.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
