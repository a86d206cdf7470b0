/*
 * Fluent configuration for the AutoComplete component, layered on DropDownListBuilderBase for the
 * members it inherits. Scalar methods write one property of Component and return the builder.
 * Methods taking an Action build a sub-builder over a child object of Component (messages, label,
 * popup, virtual, prefix, suffix, events) and invoke the delegate immediately, so all edits are
 * done before the call returns. Calls can come in any order, and a later call to the same setter
 * replaces the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the AutoComplete widget.
    /// </summary>
    public class AutoCompleteBuilder : DropDownListBuilderBase<AutoComplete, AutoCompleteBuilder>
    {
        public AutoCompleteBuilder(AutoComplete component) : base(component)
        {
        }

        public AutoCompleteBuilder ClearButton(bool value)
        {
            Component.ClearButton = value;
            return this;
        }

        public AutoCompleteBuilder DataValueField(string value)
        {
            Component.DataValueField = value;
            return this;
        }

        public AutoCompleteBuilder EnforceMinLength(bool value)
        {
            // Stored independently of MinLength; neither setter reads or checks the other.
            Component.EnforceMinLength = value;
            return this;
        }

        public AutoCompleteBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        public AutoCompleteBuilder HighlightFirst(bool value)
        {
            Component.HighlightFirst = value;
            return this;
        }

        public AutoCompleteBuilder MinLength(int value)
        {
            // No bounds check is made, so zero or negative counts are kept as given.
            Component.MinLength = value;
            return this;
        }

        public AutoCompleteBuilder Placeholder(string value)
        {
            Component.Placeholder = value;
            return this;
        }

        public AutoCompleteBuilder Separator(string value)
        {
            // Stored as given, with no validation of its content.
            Component.Separator = value;
            return this;
        }

        public AutoCompleteBuilder Suggest(bool value)
        {
            Component.Suggest = value;
            return this;
        }

        public AutoCompleteBuilder InputMode(string value)
        {
            Component.InputMode = value;
            return this;
        }

        public AutoCompleteBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public AutoCompleteBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public AutoCompleteBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public AutoCompleteBuilder Messages(Action<AutoCompleteMessagesSettingsBuilder> configurator)
        {
            configurator(new AutoCompleteMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public AutoCompleteBuilder Label(Action<AutoCompleteLabelSettingsBuilder> configurator)
        {
            // On the component the property is named LabelSettings, not Label; the builder edits
            // it in place.
            configurator(new AutoCompleteLabelSettingsBuilder(Component.LabelSettings));
            return this;
        }

        public AutoCompleteBuilder Popup(Action<AutoCompletePopupSettingsBuilder> configurator)
        {
            // The delegate runs once, synchronously, against Component.Popup before this method
            // returns.
            configurator(new AutoCompletePopupSettingsBuilder(Component.Popup));
            return this;
        }

        public AutoCompleteBuilder Virtual(Action<AutoCompleteVirtualSettingsBuilder> configurator)
        {
            configurator(new AutoCompleteVirtualSettingsBuilder(Component.Virtual));
            return this;
        }

        public AutoCompleteBuilder PrefixOptions(Action<AutoCompletePrefixOptionsSettingsBuilder> configurator)
        {
            // Prefix and suffix options use separate settings objects, so configuring one leaves
            // the other unchanged.
            configurator(new AutoCompletePrefixOptionsSettingsBuilder(Component.PrefixOptions));
            return this;
        }

        public AutoCompleteBuilder SuffixOptions(Action<AutoCompleteSuffixOptionsSettingsBuilder> configurator)
        {
            configurator(new AutoCompleteSuffixOptionsSettingsBuilder(Component.SuffixOptions));
            return this;
        }

        public AutoCompleteBuilder Events(Action<AutoCompleteEventBuilder> configurator)
        {
            // Handlers go into Component.Events through AutoCompleteEventBuilder, which records
            // the client function names under the widget's event keys.
            configurator(new AutoCompleteEventBuilder(Component.Events));
            return this;
        }
    }
}
