/*
 * Configures a Dialog by writing into Component, and every method returns this builder. Scalar
 * setters assign one property. Actions and Messages run the caller's delegate at once with a
 * builder over the Dialog's own action list or messages object. Modal comes in a plain on/off form
 * and in a delegate form that also turns modality on.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Dialog; each call overwrites the value an earlier call set.
    /// </summary>
    public class DialogBuilder : WidgetBuilderBase<Dialog, DialogBuilder>, IHideObjectMembers
    {
        public DialogBuilder(Dialog component)
            : base(component)
        {
        }

        public DialogBuilder Title(string value)
        {
            Component.Title = value;
            return this;
        }

        public DialogBuilder Content(string value)
        {
            Component.Content = value;
            return this;
        }

        /// <summary>
        /// Width, Height, MinWidth and MinHeight take any object and store it untouched, so numbers
        /// and strings alike pass through without a check.
        /// </summary>
        public DialogBuilder Width(object value)
        {
            Component.Width = value;
            return this;
        }

        public DialogBuilder Height(object value)
        {
            Component.Height = value;
            return this;
        }

        public DialogBuilder MinWidth(object value)
        {
            Component.MinWidth = value;
            return this;
        }

        public DialogBuilder MinHeight(object value)
        {
            Component.MinHeight = value;
            return this;
        }

        public DialogBuilder Closable(bool value)
        {
            Component.Closable = value;
            return this;
        }

        public DialogBuilder Visible(bool value)
        {
            Component.Visible = value;
            return this;
        }

        public DialogBuilder ButtonLayout(string value)
        {
            Component.ButtonLayout = value;
            return this;
        }

        /// <summary>
        /// The factory appends to Component.Actions itself, so each Actions call adds buttons after
        /// the ones already there instead of replacing them.
        /// </summary>
        public DialogBuilder Actions(Action<DialogActionFactory> configurator)
        {
            configurator(new DialogActionFactory(Component.Actions));
            return this;
        }

        public DialogBuilder Modal(bool value)
        {
            Component.Modal.Enabled = value;
            return this;
        }

        /// <summary>
        /// Sets Enabled to true before the delegate runs; a later Modal(false) turns modality off
        /// but leaves PreventScroll as the delegate set it.
        /// </summary>
        public DialogBuilder Modal(Action<DialogModalSettingsBuilder> configurator)
        {
            Component.Modal.Enabled = true;
            configurator(new DialogModalSettingsBuilder(Component.Modal));
            return this;
        }

        public DialogBuilder Messages(Action<DialogMessagesSettingsBuilder> configurator)
        {
            configurator(new DialogMessagesSettingsBuilder(Component.Messages));
            return this;
        }
    }
}
