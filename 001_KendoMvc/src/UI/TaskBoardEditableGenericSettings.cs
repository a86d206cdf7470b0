namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the configuration settings for the editable functionality of the TaskBoard.
    /// </summary>
    /// <typeparam name="TCard">The model type for a card.</typeparam>
    public class TaskBoardEditableGenericSettings<TCard> : TaskBoardEditableSettings
        where TCard : class
    {
        /// <summary>
        /// Represents the type of the kendo.ui.Form configured for TaskBoard.
        /// </summary>
        public Form<TCard> Form { get; set; }

        /// <summary>
        /// Serializes the object to its JSON representation.
        /// </summary>
        /// <param name="json">JSON object to be populated.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // The base writes buttons and headerTemplate first; the form entry is added alongside
            // them.
            base.Serialize(json);

            // With no Form assigned, no form key is written.
            if (Form != null)
            {
                json["form"] = Form.Serialize();
            }
        }
    }
}
