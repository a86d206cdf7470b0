/*
 * Holds the built-in English texts as compile-time constants, one per component message, each
 * named by its component and then its message. Because they are const, their values are copied
 * into each assembly that reads them when that assembly is compiled, so a change here reaches
 * callers only after they are rebuilt.
 */
namespace Kendo.Mvc.Resources
{
    /// <summary>
    /// The default (English) texts of the components' messages.
    /// </summary>
    public static class Messages
    {
        public const string Grid_Add = "Add";
        public const string Grid_Cancel = "Cancel";
        public const string Grid_CancelChanges = "Cancel changes";
        public const string Grid_CheckAll = "Select All";
        public const string Grid_Columns = "Columns";
        public const string Grid_Create = "Add new record";
        public const string Grid_Destroy = "Delete";
        public const string Grid_Edit = "Edit";
        public const string Grid_Excel = "Export to Excel";
        public const string Grid_Filter = "Filter";
        public const string Grid_Group = "Group";
        public const string Grid_SaveChanges = "Save changes";
        public const string Grid_Search = "Search...";
        public const string Grid_Select = "Select";
        public const string Grid_Sort = "Sort";
        public const string Grid_Update = "Update";
        /// <summary>
        /// The Grid_AI texts cover the error, invalid selection, empty output, prompt placeholder
        /// and success cases.
        /// </summary>
        public const string Grid_AI_Error = "Operation is not successful. Error:";
        public const string Grid_AI_InvalidSelection = "This selection mode is not currently enabled. Please enable the appropriate selection option in the grid configuration.";
        public const string Grid_AI_OutputPlaceholder = "No AI output available.";
        public const string Grid_AI_PromptPlaceholder = "Enter your AI prompt here...";
        public const string Grid_AI_Success = "Data is:";
        public const string Group_Empty = "Drag a column header and drop it here to group by that column";
        public const string Scheduler_More_Popover_Events_Label = "Events";
        public const string Scheduler_More_Popover_No_Events_Label = "No events on this date.";
        /// <summary>
        /// The recurrence summary texts are lowercase fragments, not sentences, so they are not
        /// capitalized like the others.
        /// </summary>
        public const string Scheduler_Recurrence_Editor_Summary_On = "on";
        public const string Scheduler_Recurrence_Editor_Summary_OnDay = "on day(s)";
        public const string Scheduler_Recurrence_Editor_Summary_OnThe = "on the";
        public const string Scheduler_Recurrence_Editor_Summary_Until = "until";
        /// <summary>
        /// The switch labels are uppercase, unlike the other texts.
        /// </summary>
        public const string Switch_Checked = "ON";
        public const string Switch_Unchecked = "OFF";
    }
}
