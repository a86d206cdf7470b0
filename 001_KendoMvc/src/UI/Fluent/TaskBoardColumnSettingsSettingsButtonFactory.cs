/*
 * Each Add call appends a new column-settings button to the list passed to the constructor and
 * returns a builder bound to that same button.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class TaskBoardColumnSettingsSettingsButtonFactory<TCard, TColumn> : IHideObjectMembers where TCard : class where TColumn : class
    {
        public TaskBoardColumnSettingsSettingsButtonFactory(List<TaskBoardColumnSettingsSettingsButton> container)
        {
            this.container = container;
        }

        private readonly List<TaskBoardColumnSettingsSettingsButton> container;

        public virtual TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn> Add()
        {
            var button = new TaskBoardColumnSettingsSettingsButton();

            // The button is stored before it is configured, so later builder calls change this
            // list entry; each Add appends a separate button.
            container.Add(button);

            return new TaskBoardColumnSettingsSettingsButtonBuilder<TCard, TColumn>(button);
        }
    }
}
