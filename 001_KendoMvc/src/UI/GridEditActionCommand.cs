/*
 * Describes the row command named "edit", whose edit, update and cancel texts each default to a
 * resource string. It displays as one link button with a pencil icon, and its serialized form
 * carries all three texts in one map.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Resources;
    using Kendo.Mvc.UI.Html;

    /// <summary>
    /// The row's "edit" command; in edit mode it turns into update and cancel.
    /// </summary>
    public class GridEditActionCommand : GridActionCommandBase
    {
        public GridEditActionCommand()
        {
            Text = Messages.Grid_Edit;
            UpdateText = Messages.Grid_Update;
            CancelText = Messages.Grid_Cancel;
        }

        public override string Name
        {
            get { return "edit"; }
        }

        public string UpdateText { get; set; }

        public string CancelText { get; set; }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var button = CreateButton<GridLinkButtonBuilder>(Text, "k-grid-edit-command", settings);
            button.IconName = "Pencil";
            // javascript:void(0) keeps the link from navigating when it is clicked.
            button.Url = (object _) => "javascript:void(0)";
            return new[] { button };
        }

        /// <summary>
        /// The three texts go out together as the command's text.
        /// </summary>
        public override IDictionary<string, object> Serialize(IGridUrlBuilder urlBuilder)
        {
            var result = base.Serialize(urlBuilder);
            // Only texts that have a value are added. For example, with UpdateText set to an empty
            // string, the map holds just "edit" and "cancel".
            var text = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                text["edit"] = Text;
            }

            if (UpdateText.HasValue())
            {
                text["update"] = UpdateText;
            }

            if (CancelText.HasValue())
            {
                text["cancel"] = CancelText;
            }

            // When all three texts are empty, no "text" entry is written and the result is
            // returned as base.Serialize built it.
            if (text.Count > 0)
            {
                result["text"] = text;
            }

            return result;
        }
    }
}
