/*
 * Collects the diagram's editing options and turns them into a dictionary for the client. Resize,
 * Rotate and Tools are created with the object and have no setter, so Serialize calls them without
 * null checks.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The editing options of the diagram; only what is set is written. Resize or Rotate with
    /// Enabled false is written as false.
    /// </summary>
    public class DiagramEditableSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        public DiagramEditableResizeSettings<TShapeModel, TConnectionModel> Resize { get; } = new DiagramEditableResizeSettings<TShapeModel, TConnectionModel>();

        public DiagramEditableRotateSettings<TShapeModel, TConnectionModel> Rotate { get; } = new DiagramEditableRotateSettings<TShapeModel, TConnectionModel>();

        public List<DiagramShapeEditableSettingsTool<TShapeModel, TConnectionModel>> Tools { get; } = new List<DiagramShapeEditableSettingsTool<TShapeModel, TConnectionModel>>();

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            var resize = Resize.Serialize();
            // Enabled false wins: the options serialized just above are dropped and "resize":
            // false is written. Otherwise the options go out only when any is set. Rotate below
            // follows the same rule.
            if (Resize.Enabled == false)
            {
                settings["resize"] = false;
            }
            else if (resize.Any())
            {
                settings["resize"] = resize;
            }
            var rotate = Rotate.Serialize();
            if (Rotate.Enabled == false)
            {
                settings["rotate"] = false;
            }
            else if (rotate.Any())
            {
                settings["rotate"] = rotate;
            }
            if (Tools.Any())
            {
                // Each shape tool is serialized by its own Serialize, in the order in which it was
                // added.
                settings["tools"] = Tools.Select(tool => tool.Serialize()).ToList();
            }
            return settings;
        }
    }
}
