/*
 * Adds DropDownList-specific settings on top of DropDownListBuilderBase, writing each value
 * straight to the component and returning this builder for chaining. Plain setters store what they
 * are given without checks, so the last call for a property wins. Label, Messages and Events each
 * wrap an object the component already owns in a nested builder. Each runs the caller's delegate
 * on that object before returning.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the DropDownList widget.
    /// </summary>
    public class DropDownListBuilder : DropDownListBuilderBase<DropDownList, DropDownListBuilder>
    {
        /// <summary>
        /// The base class keeps the component as Component. This builder adds no state of its own.
        /// </summary>
        public DropDownListBuilder(DropDownList component) : base(component)
        {
        }

        public DropDownListBuilder AutoBind(bool value)
        {
            Component.AutoBind = value;
            return this;
        }

        /// <summary>
        /// CascadeFrom and its two field companions are stored independently. Nothing here checks
        /// that they are set together.
        /// </summary>
        public DropDownListBuilder CascadeFrom(string value)
        {
            Component.CascadeFrom = value;
            return this;
        }

        public DropDownListBuilder CascadeFromField(string value)
        {
            Component.CascadeFromField = value;
            return this;
        }

        public DropDownListBuilder CascadeFromParentField(string value)
        {
            Component.CascadeFromParentField = value;
            return this;
        }

        public DropDownListBuilder DataValueField(string value)
        {
            Component.DataValueField = value;
            return this;
        }

        public DropDownListBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        public DropDownListBuilder MinLength(int value)
        {
            Component.MinLength = value;
            return this;
        }

        /// <summary>
        /// Stored as given, with no range check against the bound data, so a negative or too-large
        /// index reaches the component unchanged.
        /// </summary>
        public DropDownListBuilder SelectedIndex(int value)
        {
            Component.SelectedIndex = value;
            return this;
        }

        public DropDownListBuilder Text(string value)
        {
            Component.Text = value;
            return this;
        }

        public DropDownListBuilder AutoWidth(bool value)
        {
            Component.AutoWidth = value;
            return this;
        }

        /// <summary>
        /// OptionLabel and OptionLabelTemplate are separate properties. Setting one leaves the
        /// other as it was.
        /// </summary>
        public DropDownListBuilder OptionLabel(string value)
        {
            Component.OptionLabel = value;
            return this;
        }

        public DropDownListBuilder OptionLabelTemplate(string value)
        {
            Component.OptionLabelTemplate = value;
            return this;
        }

        public DropDownListBuilder ValueTemplate(string value)
        {
            Component.ValueTemplate = value;
            return this;
        }

        public DropDownListBuilder FilterTitle(string value)
        {
            Component.FilterTitle = value;
            return this;
        }

        /// <summary>
        /// Size, Rounded and FillMode take enum values, so only the members those enums define can
        /// be passed.
        /// </summary>
        public DropDownListBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public DropDownListBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public DropDownListBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public DropDownListBuilder Label(Action<DropDownListLabelSettingsBuilder> configurator)
        {
            // The label builder wraps Component.LabelSettings. Its Content and ContentHandler
            // calls clear each other, so only the last of those two applies.
            configurator(new DropDownListLabelSettingsBuilder(Component.LabelSettings));
            return this;
        }

        public DropDownListBuilder Messages(Action<DropDownListMessagesSettingsBuilder> configurator)
        {
            configurator(new DropDownListMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public DropDownListBuilder Events(Action<DropDownListEventBuilder> configurator)
        {
            configurator(new DropDownListEventBuilder(Component.Events));
            return this;
        }
    }
}
