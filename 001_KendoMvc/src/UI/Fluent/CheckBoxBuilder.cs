/*
 * Configures a CheckBox component through chained calls. Each setter writes one property on the
 * wrapped component and returns the same builder, so a repeated call overwrites the earlier value.
 * Events passes the caller's delegate a CheckBoxEventBuilder built over the component's Events
 * dictionary.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class CheckBoxBuilder : WidgetBuilderBase<CheckBox, CheckBoxBuilder>
    {
        /// <summary>
        /// Holds the same instance given to the base constructor, typed as CheckBox so its
        /// properties can be set.
        /// </summary>
        private readonly CheckBox container;

        public CheckBoxBuilder(CheckBox component)
            : base(component)
        {
            container = component;
        }

        public CheckBoxBuilder Checked(bool value) 
        {
            container.Checked = value;
    
            return this;
        }

        public CheckBoxBuilder Encoded(bool value) 
        {
            container.Encoded = value;
    
            return this;
        }

        public CheckBoxBuilder Label(string value) 
        {
            container.Label = value;
    
            return this;
        }

        public CheckBoxBuilder Size(ComponentSize value) 
        {
            container.Size = value;
    
            return this;
        }

        public CheckBoxBuilder Rounded(Rounded value) 
        {
            container.Rounded = value;
    
            return this;
        }

        public CheckBoxBuilder Enable(bool value) 
        {
            container.Enabled = value;
    
            return this;
        }

        public CheckBoxBuilder Events(Action<CheckBoxEventBuilder> configurator)
        {
            // The delegate runs immediately, before this method returns, against an event builder
            // that wraps the component's Events dictionary.
            configurator(new CheckBoxEventBuilder(Component.Events));

            return this;
        }
    }
}
