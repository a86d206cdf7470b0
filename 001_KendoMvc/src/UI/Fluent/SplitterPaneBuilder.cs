/*
 * Sets the options of one splitter pane, and each method writes straight onto the pane object
 * passed in. Most calls overwrite a single field. HtmlAttributes is the exception: it merges into
 * the pane's attribute dictionary, so repeated calls build that dictionary up.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one pane of a Splitter.
    /// </summary>
    public class SplitterPaneBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Despite its name, this holds the single pane being edited, not a collection, and it is
        /// fixed by the constructor.
        /// </summary>
        private readonly SplitterPane container;

        public SplitterPaneBuilder(SplitterPane pane)
        {
            container = pane;
        }

        public SplitterPaneBuilder HtmlAttributes(object attributes)
        {
            // The anonymous object is turned into a dictionary and merged into the pane's existing
            // attributes. Attributes from earlier calls are kept, not cleared.
            container.HtmlAttributes.Merge(attributes.ToDictionary());
            return this;
        }

        public SplitterPaneBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        public SplitterPaneBuilder LoadContentFrom(string value)
        {
            container.LoadContentFrom = value;
            return this;
        }

        /// <summary>
        /// Size, Min and Max are stored as raw strings with no parsing or validation, so any unit
        /// suffix passes through exactly as written.
        /// </summary>
        public SplitterPaneBuilder Size(string value)
        {
            container.Size = value;
            return this;
        }

        public SplitterPaneBuilder Min(string value)
        {
            container.Min = value;
            return this;
        }

        public SplitterPaneBuilder Max(string value)
        {
            container.Max = value;
            return this;
        }

        public SplitterPaneBuilder Collapsible(bool value)
        {
            container.Collapsible = value;
            return this;
        }

        public SplitterPaneBuilder Collapsed(bool value)
        {
            container.Collapsed = value;
            return this;
        }

        public SplitterPaneBuilder Resizable(bool value)
        {
            container.Resizable = value;
            return this;
        }

        public SplitterPaneBuilder Scrollable(bool value)
        {
            container.Scrollable = value;
            return this;
        }
    }
}
