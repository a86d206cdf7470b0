/*
 * Configures a Window widget through the Component of the base builder. Most setters store one
 * value each. The two Modal overloads interact, and Actions replaces the whole action list rather
 * than adding to it.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Window; each call overwrites the value an earlier call set.
    /// </summary>
    public class WindowBuilder : WidgetBuilderBase<Window, WindowBuilder>, IHideObjectMembers
    {
        public WindowBuilder(Window component)
            : base(component)
        {
        }

        public WindowBuilder Title(string value)
        {
            Component.Title = value;
            return this;
        }

        public WindowBuilder Content(string value)
        {
            Component.Content = value;
            return this;
        }

        /// <summary>
        /// Content and LoadContentFrom are separate properties, so setting one does not clear the
        /// other.
        /// </summary>
        public WindowBuilder LoadContentFrom(string value)
        {
            Component.LoadContentFrom = value;
            return this;
        }

        /// <summary>
        /// Width and Height take object, so any value, such as a number or a string with units, is
        /// stored without conversion.
        /// </summary>
        public WindowBuilder Width(object value)
        {
            Component.Width = value;
            return this;
        }

        public WindowBuilder Height(object value)
        {
            Component.Height = value;
            return this;
        }

        public WindowBuilder Visible(bool value)
        {
            Component.Visible = value;
            return this;
        }

        public WindowBuilder Draggable(bool value)
        {
            Component.Draggable = value;
            return this;
        }

        public WindowBuilder Resizable(bool value)
        {
            Component.Resizable = value;
            return this;
        }

        public WindowBuilder Pinned(bool value)
        {
            Component.Pinned = value;
            return this;
        }

        public WindowBuilder Iframe(bool value)
        {
            Component.Iframe = value;
            return this;
        }

        public WindowBuilder AppendTo(string value)
        {
            Component.AppendTo = value;
            return this;
        }

        public WindowBuilder Modal(Action<WindowModalSettingsBuilder> configurator)
        {
            // Passing a configurator turns modal mode on before configuring ModalSettings. A later
            // Modal(false) turns it off again but leaves those settings as they were.
            Component.Modal = true;
            configurator(new WindowModalSettingsBuilder(Component.ModalSettings));
            return this;
        }

        public WindowBuilder Modal(bool value)
        {
            // Only the flag changes here; ModalSettings stays untouched.
            Component.Modal = value;
            return this;
        }

        public WindowBuilder Actions(params string[] actions)
        {
            // Clearing first makes each call replace the list. Actions("Minimize", "Close") after
            // Actions("Close") leaves two actions, not three. Duplicates within one call are kept,
            // and an empty call leaves no actions.
            Component.Actions.Clear();
            Component.Actions.AddRange(actions);
            return this;
        }
    }
}
