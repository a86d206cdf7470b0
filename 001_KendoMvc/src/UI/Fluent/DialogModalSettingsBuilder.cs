/*
 * Writes the modal options of a Dialog into a DialogModalSettings object held by reference.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the modal settings of a Dialog.
    /// </summary>
    public class DialogModalSettingsBuilder : IHideObjectMembers
    {
        private readonly DialogModalSettings container;

        public DialogModalSettingsBuilder(DialogModalSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Changes only PreventScroll; whether the dialog is modal at all is set through
        /// DialogBuilder.Modal.
        /// </summary>
        public DialogModalSettingsBuilder PreventScroll(bool value)
        {
            container.PreventScroll = value;
            return this;
        }
    }
}
