/*
 * Stores the default rotation angle of shapes in a DiagramShapeDefaultsRotationSettings held by
 * reference.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the default rotation of the shapes.
    /// </summary>
    public class DiagramShapeDefaultsRotationSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramShapeDefaultsRotationSettings<TShapeModel, TConnectionModel> container;

        public DiagramShapeDefaultsRotationSettingsBuilder(DiagramShapeDefaultsRotationSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        /// <summary>
        /// The angle is a double stored as given, with no unit conversion or wrap-around; 450 stays
        /// 450.
        /// </summary>
        public DiagramShapeDefaultsRotationSettingsBuilder<TShapeModel, TConnectionModel> Angle(double value)
        {
            container.Angle = value;
            return this;
        }
    }
}
