/*
 * Configures a TimeDurationPicker with chained calls and, further down, registers its client-side
 * event handlers by name. Simple setters assign one property on the wrapped component and return
 * the builder. Columns, Shortcuts and Messages hand the component's column list, shortcut list and
 * messages object to a factory or settings builder inside a delegate that runs at once, so
 * whatever the delegate adds or sets ends up on the component. Events wraps the base class's
 * Events dictionary in the TimeDurationPickerEventBuilder declared below.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class TimeDurationPickerBuilder : WidgetBuilderBase<TimeDurationPicker, TimeDurationPickerBuilder>
    {
        private readonly TimeDurationPicker container;

        public TimeDurationPickerBuilder(TimeDurationPicker component) : base(component)
        {
            container = component;
        }

        public TimeDurationPickerBuilder AdaptiveTitle(string value) 
        {
            container.AdaptiveTitle = value;

            return this;
        }

        public TimeDurationPickerBuilder AdaptiveSubtitle(string value) 
        {
            container.AdaptiveSubtitle = value;

            return this;
        }

        /// <summary>
        /// The factory appends to container.Columns in the order its methods are called inside the
        /// delegate, and that is the order in which the columns are stored.
        /// </summary>
        public TimeDurationPickerBuilder Columns(Action<TimeDurationPickerColumnFactory> configurator)
        {
            configurator(new TimeDurationPickerColumnFactory(container.Columns));

            return this;
        }

        public TimeDurationPickerBuilder Enable(bool value)
        {
            container.Enable = value;

            return this;
        }

        public TimeDurationPickerBuilder InputMode(string value)
        {
            container.InputMode = value;

            return this;
        }

        public TimeDurationPickerBuilder Messages(Action<TimeDurationPickerMessagesSettingsBuilder> configurator)
        {
            configurator(new TimeDurationPickerMessagesSettingsBuilder(container.Messages));

            return this;
        }

        public TimeDurationPickerBuilder Readonly(bool value)
        {
            container.Readonly = value;

            return this;
        }

        public TimeDurationPickerBuilder Separator(string value)
        {
            container.Separator = value;

            return this;
        }

        public TimeDurationPickerBuilder Shortcuts(Action<TimeDurationPickerShortcutFactory> configurator)
        {
            configurator(new TimeDurationPickerShortcutFactory(container.Shortcuts));

            return this;
        }

        public TimeDurationPickerBuilder Size(ComponentSize value)
        {
            container.Size = value;

            return this;
        }


        public TimeDurationPickerBuilder Rounded(Rounded value)
        {
            container.Rounded = value;

            return this;
        }

        public TimeDurationPickerBuilder FillMode(FillMode value)
        {
            container.FillMode = value;

            return this;
        }

        public TimeDurationPickerBuilder AdaptiveMode(AdaptiveMode value)
        {
            container.AdaptiveMode = value;

            return this;
        }

        /// <summary>
        /// Takes a nullable double, so passing null assigns null to Value instead of a number.
        /// </summary>
        public TimeDurationPickerBuilder Value(double? value)
        {
            container.Value = value;

            return this;
        }

        public TimeDurationPickerBuilder Events(Action<TimeDurationPickerEventBuilder> configurator)
        {
            configurator(new TimeDurationPickerEventBuilder(Component.Events));
            return this;
        }
    }

    /// <summary>
    /// Each method passes one client event name and the handler string to the base EventBuilder's
    /// Handler and returns the same builder; the handler is kept as text and not checked here.
    /// </summary>
    public class TimeDurationPickerEventBuilder : EventBuilder
	{
		public TimeDurationPickerEventBuilder(System.Collections.Generic.IDictionary<string, object> events) : base(events)
		{
		}

		/// <summary>
		/// Sets the change event handler.
		/// </summary>
		/// <param name="handler">The handler.</param>
		public TimeDurationPickerEventBuilder Change(string handler)
		{
			Handler("change", handler);

			return this;
		}

		/// <summary>
		/// Sets the close event handler.
		/// </summary>
		/// <param name="handler">The handler.</param>
		public TimeDurationPickerEventBuilder Close(string handler)
		{
			Handler("close", handler);

			return this;
		}

		/// <summary>
		/// Sets the open event handler.
		/// </summary>
		/// <param name="handler">The handler.</param>
		public TimeDurationPickerEventBuilder Open(string handler)
		{
			Handler("open", handler);

			return this;
		}

        /// <summary>
        /// Sets the kendokeydown event handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public TimeDurationPickerEventBuilder KendoKeydown(string handler)
        {
            // The registered name is camel-case kendoKeydown, unlike the Pascal-case method name,
            // while the other three names are all lowercase.
            Handler("kendoKeydown", handler);

            return this;
        }
	}
}
