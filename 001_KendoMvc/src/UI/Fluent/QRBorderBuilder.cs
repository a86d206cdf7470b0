/*
 * Writes a QR code border's colour and width into the border object it wraps, returning itself
 * from each setter so calls chain; a repeated call overwrites the value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the border of the QR code.
    /// </summary>
    public class QRBorderBuilder : IHideObjectMembers
    {
        private readonly QRBorder border;

        public QRBorderBuilder(QRBorder border)
        {
            this.border = border;
        }

        public QRBorderBuilder Color(string color)
        {
            border.Color = color;
            return this;
        }

        public QRBorderBuilder Width(int width)
        {
            border.Width = width;
            return this;
        }
    }
}
