/*
 * Registers client-side event handlers for the property grid by name. Each method passes a fixed
 * event key and the caller's handler string to the inherited Handler method, which records them in
 * the dictionary given to the constructor, and then returns the same builder so calls chain.
 * PropertyGridBuilder.Events supplies that dictionary from the component's Events, so entries made
 * here land on the grid being configured. Only handler-name overloads exist; there are none taking
 * an inline code block like those ProgressBarEventBuilder offers.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class PropertyGridEventBuilder : EventBuilder
    {
        /// <summary>
        /// The dictionary is neither copied nor checked here; it goes to the base class, and every
        /// handler registered later is written into that same instance.
        /// </summary>
        public PropertyGridEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        #region Client Event Handlers

        /// <summary>
        /// The handler argument is the name of a function, not script. This method passes it on as
        /// given without checking it for null, empty or misspelled names.
        /// </summary>
        public PropertyGridEventBuilder BeforeEdit(string handler)
        {
            Handler("beforeEdit", handler);
            return this;
        }

        public PropertyGridEventBuilder Cancel(string handler)
        {
            Handler("cancel", handler);
            return this;
        }

        public PropertyGridEventBuilder CellClose(string handler)
        {
            Handler("cellClose", handler);
            return this;
        }

        public PropertyGridEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public PropertyGridEventBuilder Collapse(string handler)
        {
            Handler("collapse", handler);
            return this;
        }

        public PropertyGridEventBuilder Edit(string handler)
        {
            Handler("edit", handler);
            return this;
        }

        public PropertyGridEventBuilder ExcelExport(string handler)
        {
            Handler("excelExport", handler);
            return this;
        }

        public PropertyGridEventBuilder Expand(string handler)
        {
            Handler("expand", handler);
            return this;
        }

        public PropertyGridEventBuilder GroupCollapse(string handler)
        {
            Handler("groupCollapse", handler);
            return this;
        }

        public PropertyGridEventBuilder GroupExpand(string handler)
        {
            Handler("groupExpand", handler);
            return this;
        }

        public PropertyGridEventBuilder PdfExport(string handler)
        {
            Handler("pdfExport", handler);
            return this;
        }

        /// <summary>
        /// Save and SaveChanges below use distinct keys, "save" and "saveChanges", so they are
        /// separate entries and each needs its own call.
        /// </summary>
        public PropertyGridEventBuilder Save(string handler)
        {
            Handler("save", handler);
            return this;
        }

        public PropertyGridEventBuilder ColumnResize(string handler)
        {
            Handler("columnResize", handler);
            return this;
        }

        /// <summary>
        /// The key keeps the "kendo" prefix, "kendoKeydown", instead of a plain "keydown".
        /// </summary>
        public PropertyGridEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);
            return this;
        }

        public PropertyGridEventBuilder DataBinding(string handler)
        {
            Handler("dataBinding", handler);
            return this;
        }

        public PropertyGridEventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        /// <summary>
        /// This key and "dragend" below are all lowercase, unlike the camelCase keys used
        /// elsewhere. Changing their case changes the key stored in the dictionary.
        /// </summary>
        public PropertyGridEventBuilder DragStart(string handler)
        {
            Handler("dragstart", handler);
            return this;
        }

        public PropertyGridEventBuilder Drag(string handler)
        {
            Handler("drag", handler);
            return this;
        }

        public PropertyGridEventBuilder DragEnd(string handler)
        {
            Handler("dragend", handler);
            return this;
        }

        public PropertyGridEventBuilder Drop(string handler)
        {
            Handler("drop", handler);
            return this;
        }

        /// <summary>
        /// FilterMenuInit and FilterMenuOpen use separate keys, as do ColumnMenuInit and
        /// ColumnMenuOpen further down, so handling both members of a pair takes two calls.
        /// </summary>
        public PropertyGridEventBuilder FilterMenuInit(string handler)
        {
            Handler("filterMenuInit", handler);
            return this;
        }

        public PropertyGridEventBuilder FilterMenuOpen(string handler)
        {
            Handler("filterMenuOpen", handler);
            return this;
        }

        public PropertyGridEventBuilder Remove(string handler)
        {
            Handler("remove", handler);
            return this;
        }

        public PropertyGridEventBuilder SaveChanges(string handler)
        {
            Handler("saveChanges", handler);
            return this;
        }

        public PropertyGridEventBuilder ColumnShow(string handler)
        {
            Handler("columnShow", handler);
            return this;
        }

        public PropertyGridEventBuilder ColumnHide(string handler)
        {
            Handler("columnHide", handler);
            return this;
        }

        public PropertyGridEventBuilder ColumnReorder(string handler)
        {
            Handler("columnReorder", handler);
            return this;
        }

        public PropertyGridEventBuilder ColumnMenuInit(string handler)
        {
            Handler("columnMenuInit", handler);
            return this;
        }

        public PropertyGridEventBuilder ColumnMenuOpen(string handler)
        {
            Handler("columnMenuOpen", handler);
            return this;
        }
        /// <summary>
        /// ColumnLock and ColumnUnlock register separate keys, so handling both takes two calls.
        /// </summary>
        public PropertyGridEventBuilder ColumnLock(string handler)
        {
            Handler("columnLock", handler);
            return this;
        }

        public PropertyGridEventBuilder ColumnUnlock(string handler)
        {
            Handler("columnUnlock", handler);
            return this;
        }

        #endregion
    }
}
