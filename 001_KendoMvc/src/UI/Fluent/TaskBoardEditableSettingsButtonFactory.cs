/*
 * Each Add call appends a new editable-settings button to the constructor's list and returns a
 * builder bound to that same instance.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class TaskBoardEditableSettingsButtonFactory<TCard, TColumn> : IHideObjectMembers where TCard : class where TColumn : class
    {
        public TaskBoardEditableSettingsButtonFactory(List<TaskBoardEditableSettingsButton> container)
        {
            this.container = container;
        }

        private readonly List<TaskBoardEditableSettingsButton> container;

        public virtual TaskBoardEditableSettingsButtonBuilder<TCard, TColumn> Add()
        {
            var button = new TaskBoardEditableSettingsButton();

            // Stored first, so builder calls such as Primary change this list entry; repeated Add
            // calls append separate buttons.
            container.Add(button);

            return new TaskBoardEditableSettingsButtonBuilder<TCard, TColumn>(button);
        }
    }
}
