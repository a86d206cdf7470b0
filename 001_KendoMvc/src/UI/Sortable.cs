/*
 * Holds the server-side options of a Sortable widget and turns them into its client initialization
 * script. WriteInitializationScript calls Serialize, which starts from the base class's settings
 * and adds a key only for each option that was set. String options are added when non-empty,
 * nullable ones when they have a value, and handler descriptors when HasValue reports them set.
 * The cursor offset is the one option tested against a sentinel value rather than for presence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Sortable widget: its element and the client options that were set.
    /// </summary>
    public class Sortable : WidgetBase
    {
        public Sortable(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            // Placeholder, Hint and CursorOffset are created here and have private setters, so
            // Serialize can read them without null checks; callers fill these objects rather than
            // replace them.
            Placeholder = new ClientHandlerDescriptor();
            Hint = new ClientHandlerDescriptor();
            CursorOffset = new SortableCursorOffset();
        }

        public string Filter { get; set; }

        public string Handler { get; set; }

        public string Ignore { get; set; }

        public string ConnectWith { get; set; }

        public string ContainerSelector { get; set; }

        public string Disabled { get; set; }

        public string Cursor { get; set; }

        public ClientHandlerDescriptor Placeholder { get; private set; }

        public ClientHandlerDescriptor Hint { get; private set; }

        public bool? HoldToDrag { get; set; }

        public bool? AutoScroll { get; set; }

        public SortableAxis? Axis { get; set; }

        public SortableCursorOffset CursorOffset { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs at script-writing time, so any option changed before this call is
            // included in the output.
            writer.Write(Initializer.Initialize(Selector, "Sortable", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starting from the base dictionary keeps whatever WidgetBase puts into it; the
            // Sortable keys below are added to the same object.
            var settings = base.Serialize();

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }
            if (Handler.HasValue())
            {
                settings["handler"] = Handler;
            }
            if (Ignore.HasValue())
            {
                settings["ignore"] = Ignore;
            }
            if (ConnectWith.HasValue())
            {
                settings["connectWith"] = ConnectWith;
            }
            if (ContainerSelector.HasValue())
            {
                settings["containerSelector"] = ContainerSelector;
            }
            if (Disabled.HasValue())
            {
                // Disabled is a string, so it is written as text whenever it is non-empty, never
                // as a boolean.
                settings["disabled"] = Disabled;
            }
            if (Cursor.HasValue())
            {
                settings["cursor"] = Cursor;
            }
            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }
            if (Hint.HasValue())
            {
                settings["hint"] = Hint;
            }
            // The two flags are nullable, so false is sent explicitly while null leaves the key
            // out.
            if (HoldToDrag.HasValue)
            {
                settings["holdToDrag"] = HoldToDrag;
            }
            if (AutoScroll.HasValue)
            {
                settings["autoScroll"] = AutoScroll;
            }
            if (Axis.HasValue)
            {
                // The axis goes out through its Serialize extension rather than as the enum's
                // number.
                settings["axis"] = Axis.Serialize();
            }
            // int.MinValue is treated as the unset mark for each offset. If either Top or Left
            // differs from it, both values are sent together as one cursorOffset object.
            if (CursorOffset.Top != int.MinValue || CursorOffset.Left != int.MinValue)
            {
                settings["cursorOffset"] = new Dictionary<string, object> { { "top", CursorOffset.Top }, { "left", CursorOffset.Left } };
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // No element of its own: the widget is set up on an element that is already on the page.
            base.WriteHtml(writer);
        }
    }
}
