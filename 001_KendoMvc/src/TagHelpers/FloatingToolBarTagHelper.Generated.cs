/*
 * Renders a kendo-floatingtoolbar element as a div with an id and name, and builds the script that
 * initializes the FloatingToolBar widget with serialized options. ProcessAsync runs the child
 * content before the base processing, so nested tags are handled first. Serialize merges
 * SerializeSettings with the serialized Items. SerializeEvents turns the event attributes into
 * handlers. Properties marked HtmlAttributeNotBound are not taken from attributes and stay null
 * unless something else sets them.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using Kendo.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using System.Threading.Tasks;
    using System.Collections.Generic;

    /// <summary>
    /// <para class="title">TagHelper for FloatingToolBar</para>
    /// </summary>
    [HtmlTargetElement("kendo-floatingtoolbar")]
    [RestrictChildren("floatingtoolbar-overflow", "container-align", "margin", "messages", "floatingtoolbar-items")]
    public class FloatingToolBarTagHelper : TagHelperBase
    {
        /// <summary>
        /// When this is null, Serialize writes no items key.
        /// </summary>
        [HtmlAttributeNotBound]
        public FloatingToolBarItemsTagHelper Items { get; set; }
        public FloatingToolBarTagHelper(Kendo.Mvc.Rendering.IKendoHtmlGenerator generator) : base(generator) { }
        
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child output is thrown away. Awaiting it matters only so that nested tags run
            // before base.ProcessAsync reads this tag helper's state.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }
        
        public override IDictionary<string, object> Serialize()
        {
            // Starts from the settings dictionary, so items sit next to the base settings and the
            // options below.
            var result = SerializeSettings();
            
            if (Items != null)
            {
                // Select is deferred, so the stored value is a query. Each item's Serialize runs
                // again every time the result is enumerated, including the Any check on the next
                // line.
                var items = Items.Select(i => i.Serialize());
                // With zero items the key is left out, not written as an empty list.
                if (items.Any()) result["items"] = items;
            }
            
            return result;
        }
        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id must be generated before GenerateTag, because that call reads Id.
            GenerateId(output);

            // The dictionary stays empty, so the generated tag carries only what the generator
            // adds from Id and Name.
            var htmlAttributes = new Dictionary<string, object>();
            
            TagBuilder tag = Generator.GenerateTag("div", ViewContext, Id, Name, htmlAttributes);
            // Swaps the custom element name for a plain div in the final markup.
            output.TagName = "div";
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // Passes the element selector, the widget name and the full options, items included.
            return Initializer.Initialize(Selector, "FloatingToolBar", Serialize()); 
        }
        #region Events

        public string OnShow { get; set; }
        public string OnHide { get; set; }
        public string OnDragStart { get; set; }
        public string OnMove { get; set; }
        public string OnDragEnd { get; set; }
        public string OnKendoKeydown { get; set; }

        /// <summary>
        /// A handler is added only for a non-empty attribute, under the camelCase client event
        /// name. For example, OnDragEnd="dragDone" gives events["dragEnd"] =
        /// CreateHandler("dragDone").
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();
            if (OnShow?.HasValue() == true) {
                events["show"] = CreateHandler(OnShow);
            }
            if (OnHide?.HasValue() == true) {
                events["hide"] = CreateHandler(OnHide);
            }
            if (OnDragStart?.HasValue() == true) {
                events["dragStart"] = CreateHandler(OnDragStart);
            }
            if (OnMove?.HasValue() == true) {
                events["move"] = CreateHandler(OnMove);
            }
            if (OnDragEnd?.HasValue() == true) {
                events["dragEnd"] = CreateHandler(OnDragEnd);
            }
            if (OnKendoKeydown?.HasValue() == true) {
                events["kendoKeydown"] = CreateHandler(OnKendoKeydown);
            }
            return events;
        }
        #endregion
        
        #region Properties

        /// <summary>
        /// A nullable option left null is omitted from the settings, not written as false or as a
        /// default.
        /// </summary>
        public bool? Visible { get; set; }
        public string Anchor { get; set; }
        [HtmlAttributeNotBound]
        public FloatingToolBarOverflowSettingsTagHelper Overflow { get; set; }
        public bool? Draggable { get; set; }
        public string AriaLabel { get; set; }
        [HtmlAttributeNotBound]
        public FloatingToolBarContainerAlignSettingsTagHelper ContainerAlign { get; set; }
        [HtmlAttributeNotBound]
        public FloatingToolBarMarginSettingsTagHelper Margin { get; set; }
        [HtmlAttributeNotBound]
        public FloatingToolBarMessagesSettingsTagHelper Messages { get; set; }
        public FloatingToolBarPosition? Position { get; set; }
        public ComponentSize? Size { get; set; }
        public FillMode? FillMode { get; set; }

        /// <summary>
        /// A nested settings object is included only when it is set and its own Serialize returns
        /// at least one entry. A Margin with nothing set adds no margin key.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings() {
            var settings = base.SerializeSettings();
            
            if (Visible.HasValue) settings["visible"] = Visible;
            if (Anchor?.HasValue() == true) settings["anchor"] = Anchor;
            if (Overflow != null) {
                var components = Overflow.Serialize();
                if (components.Any()) settings["overflow"] = components;
            }
            if (Draggable.HasValue) settings["draggable"] = Draggable;
            if (AriaLabel?.HasValue() == true) settings["ariaLabel"] = AriaLabel;
            if (ContainerAlign != null) {
                var components = ContainerAlign.Serialize();
                if (components.Any()) settings["containerAlign"] = components;
            }
            if (Margin != null) {
                var components = Margin.Serialize();
                if (components.Any()) settings["margin"] = components;
            }
            if (Messages != null) {
                var components = Messages.Serialize();
                if (components.Any()) settings["messages"] = components;
            }
            // Enum values go through Serialize and are not stored as the raw enum.
            if (Position.HasValue) settings["position"] = Position.Serialize();
            if (Size.HasValue) settings["size"] = Size.Serialize();
            if (FillMode.HasValue) settings["fillMode"] = FillMode.Serialize();

            return settings;
        }
        #endregion
    }
}

#pragma warning restore 1591
