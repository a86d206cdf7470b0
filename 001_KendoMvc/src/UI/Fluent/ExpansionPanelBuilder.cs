/*
 * Fluent setters for an ExpansionPanel's header texts, state flags and body content. Every method
 * stores its argument directly on the wrapped Component and returns the same builder, so calls can
 * be chained. Nothing here checks or renders the values.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a ExpansionPanel; each call overwrites the value an earlier call set.
    /// </summary>
    public class ExpansionPanelBuilder : WidgetBuilderBase<ExpansionPanel, ExpansionPanelBuilder>, IHideObjectMembers
    {
        /// <summary>
        /// The panel goes to the base builder, which exposes it as Component, and every setter
        /// below writes to that single instance.
        /// </summary>
        public ExpansionPanelBuilder(ExpansionPanel component)
            : base(component)
        {
        }

        public ExpansionPanelBuilder Title(string value)
        {
            Component.Title = value;
            return this;
        }

        public ExpansionPanelBuilder SubTitle(string value)
        {
            Component.SubTitle = value;
            return this;
        }

        public ExpansionPanelBuilder Expanded(bool value)
        {
            Component.Expanded = value;
            return this;
        }

        public ExpansionPanelBuilder Disabled(bool value)
        {
            Component.Disabled = value;
            return this;
        }

        public ExpansionPanelBuilder Toggleable(bool value)
        {
            Component.Toggleable = value;
            return this;
        }

        public ExpansionPanelBuilder Content(string value)
        {
            Component.Content = value;
            return this;
        }
    }
}
