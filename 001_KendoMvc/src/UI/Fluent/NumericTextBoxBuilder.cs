/*
 * Configures a numeric text box whose numbers are of the value type T. Plain setters copy their
 * argument onto the component held by the base class. Label, PrefixOptions, SuffixOptions and
 * Events pass a component property to a nested builder and run the caller's delegate on it
 * immediately. Value has a T and a T? overload writing the same property, so a null can clear a
 * value set earlier. Each method returns this, and a later call to a setter overwrites the earlier
 * one.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the NumericTextBox widget.
    /// </summary>
    public class NumericTextBoxBuilder<T> : WidgetBuilderBase<NumericTextBox<T>, NumericTextBoxBuilder<T>> where T : struct
    {
        public NumericTextBoxBuilder(NumericTextBox<T> component) : base(component)
        {
        }

        public NumericTextBoxBuilder<T> Value(T value)
        {
            // For a non-null argument such as Value(5) with T as int, overload resolution picks
            // this exact-match overload over the nullable one.
            Component.Value = value;
            return this;
        }

        /// <summary>
        /// Min, Max and Step are not compared with each other or with Value here. For example,
        /// Min(10) followed by Max(1) is kept as given.
        /// </summary>
        public NumericTextBoxBuilder<T> Min(T value)
        {
            Component.Min = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Max(T value)
        {
            Component.Max = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Step(T value)
        {
            Component.Step = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Format(string value)
        {
            Component.Format = value;
            return this;
        }

        /// <summary>
        /// The decimal count is stored unchecked, so a negative number passes through.
        /// </summary>
        public NumericTextBoxBuilder<T> Decimals(int value)
        {
            Component.Decimals = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Culture(string value)
        {
            Component.Culture = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Placeholder(string value)
        {
            Component.Placeholder = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Spinners(bool value)
        {
            Component.Spinners = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Round(bool value)
        {
            Component.Round = value;
            return this;
        }

        public NumericTextBoxBuilder<T> RestrictDecimals(bool value)
        {
            Component.RestrictDecimals = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Enable(bool value)
        {
            Component.Enable = value;
            return this;
        }

        public NumericTextBoxBuilder<T> UpArrowText(string value)
        {
            Component.UpArrowText = value;
            return this;
        }

        public NumericTextBoxBuilder<T> DownArrowText(string value)
        {
            Component.DownArrowText = value;
            return this;
        }

        /// <summary>
        /// The factor is always a double, whatever T is.
        /// </summary>
        public NumericTextBoxBuilder<T> Factor(double value)
        {
            Component.Factor = value;
            return this;
        }

        public NumericTextBoxBuilder<T> SelectOnFocus(bool value)
        {
            Component.SelectOnFocus = value;
            return this;
        }

        public NumericTextBoxBuilder<T> InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public NumericTextBoxBuilder<T> FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Label(Action<NumericTextBoxLabelSettingsBuilder<T>> configurator)
        {
            // The delegate runs during this call; a null configurator throws
            // NullReferenceException.
            configurator(new NumericTextBoxLabelSettingsBuilder<T>(Component.Label));
            return this;
        }

        public NumericTextBoxBuilder<T> PrefixOptions(Action<NumericTextBoxPrefixOptionsSettingsBuilder<T>> configurator)
        {
            configurator(new NumericTextBoxPrefixOptionsSettingsBuilder<T>(Component.PrefixOptions));
            return this;
        }

        public NumericTextBoxBuilder<T> SuffixOptions(Action<NumericTextBoxSuffixOptionsSettingsBuilder<T>> configurator)
        {
            configurator(new NumericTextBoxSuffixOptionsSettingsBuilder<T>(Component.SuffixOptions));
            return this;
        }

        /// <summary>
        /// Value(null) resolves to this overload because null does not convert to T, and it clears
        /// a value set earlier.
        /// </summary>
        public NumericTextBoxBuilder<T> Value(T? value)
        {
            Component.Value = value;
            return this;
        }

        /// <summary>
        /// The default argument is true, so Readonly() alone turns the flag on.
        /// </summary>
        public NumericTextBoxBuilder<T> Readonly(bool value = true)
        {
            Component.Readonly = value;
            return this;
        }

        public NumericTextBoxBuilder<T> Events(Action<NumericTextBoxEventBuilder> configurator)
        {
            configurator(new NumericTextBoxEventBuilder(Component.Events));
            return this;
        }
    }
}
