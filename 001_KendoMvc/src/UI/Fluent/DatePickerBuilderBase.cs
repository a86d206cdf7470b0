/*
 * Holds the options that the DatePicker and DateTimePicker builders share. The second type
 * parameter is the concrete builder, so every method returns that type and a chain keeps access to
 * the subclass's own methods. Each method writes onto the component kept by WidgetBuilderBase.
 * Apart from the text overload of Value and ParseFormats, values are stored as given, and Min is
 * not checked against Max, nor Value against either of them.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The settings shared by the date and time picker builders.
    /// </summary>
    public class DatePickerBuilderBase<TPicker, TBuilder> : WidgetBuilderBase<TPicker, TBuilder>
        where TPicker : DatePickerBase
        where TBuilder : DatePickerBuilderBase<TPicker, TBuilder>
    {
        public DatePickerBuilderBase(TPicker component) : base(component)
        {
        }

        public TBuilder Value(DateTime? value)
        {
            Component.Value = value;
            // The cast works when the concrete builder passes itself as TBuilder, as
            // DatePickerBuilder and DateTimePickerBuilder do; for any other object, as gives null
            // instead of throwing.
            return this as TBuilder;
        }

        /// <summary>
        /// A value given as text is parsed with the picker's culture; text that is no date clears the value.
        /// </summary>
        public TBuilder Value(string value)
        {
            DateTime parsed;
            // Parsing uses the component's CultureInfo, so the same text can give different dates
            // under different cultures. A null string, or text that does not parse, stores null
            // and does not throw.
            Component.Value = DateTime.TryParse(value, Component.CultureInfo, System.Globalization.DateTimeStyles.None, out parsed) ? parsed : (DateTime?)null;
            return this as TBuilder;
        }

        public TBuilder Min(DateTime value)
        {
            Component.Min = value;
            return this as TBuilder;
        }

        public TBuilder Max(DateTime value)
        {
            Component.Max = value;
            return this as TBuilder;
        }

        public TBuilder Format(string value)
        {
            Component.Format = value;
            return this as TBuilder;
        }

        public TBuilder Culture(string value)
        {
            Component.Culture = value;
            return this as TBuilder;
        }

        public TBuilder Enable(bool value)
        {
            Component.Enabled = value;
            return this as TBuilder;
        }

        /// <summary>
        /// The parameter defaults to true, so calling Readonly() with no argument turns read-only
        /// on.
        /// </summary>
        public TBuilder Readonly(bool value = true)
        {
            Component.Readonly = value;
            return this as TBuilder;
        }

        public TBuilder ParseFormats(IEnumerable<string> formats)
        {
            // ToList copies the formats at the moment of the call, so later changes to the passed
            // sequence are not seen; a null sequence throws ArgumentNullException.
            Component.ParseFormats = formats.ToList();
            return this as TBuilder;
        }

        public TBuilder Animation(bool enable)
        {
            // Only the Enabled flag of the existing animation settings changes. Settings made by
            // an earlier Animation(configurator) call on the same object stay in place.
            Component.Animation.Enabled = enable;
            return this as TBuilder;
        }

        public TBuilder Animation(Action<PopupAnimationBuilder> configurator)
        {
            configurator(new PopupAnimationBuilder(Component.Animation));
            return this as TBuilder;
        }

        public TBuilder Label(Action<LabelSettingsBuilder> configurator)
        {
            configurator(new LabelSettingsBuilder(Component.Label));
            return this as TBuilder;
        }

        /// <summary>
        /// As with Readonly, calling it with no argument turns the option on.
        /// </summary>
        public TBuilder DateInput(bool value = true)
        {
            Component.DateInput = value;
            return this as TBuilder;
        }

        /// <summary>
        /// The placeholders of the date input's parts (messages.dateInput).
        /// </summary>
        public TBuilder DateInputMessages(Action<DatePickerBaseMessagesDateInputSettingsBuilder> configurator)
        {
            // The callback edits the component's DateInputMessages object in place; the builder is
            // not kept.
            configurator(new DatePickerBaseMessagesDateInputSettingsBuilder(Component.DateInputMessages));
            return this as TBuilder;
        }

        public TBuilder AdaptiveMode(AdaptiveMode value)
        {
            Component.AdaptiveMode = value;
            return this as TBuilder;
        }

        public TBuilder AdaptiveTitle(string value)
        {
            Component.AdaptiveTitle = value;
            return this as TBuilder;
        }

        public TBuilder AdaptiveSubtitle(string value)
        {
            Component.AdaptiveSubtitle = value;
            return this as TBuilder;
        }
    }
}
