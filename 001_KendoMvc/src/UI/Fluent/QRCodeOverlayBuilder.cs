/*
 * Fills in an overlay object supplied by the caller, its size, type and image address, each
 * through a chained setter that overwrites any earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the overlay (an image or a swiss QR cross) drawn over the QR code.
    /// </summary>
    public class QRCodeOverlayBuilder : IHideObjectMembers
    {
        private readonly QRCodeOverlay overlay;

        public QRCodeOverlayBuilder(QRCodeOverlay overlay)
        {
            this.overlay = overlay;
        }

        public QRCodeOverlayBuilder Height(double height)
        {
            overlay.Height = height;
            return this;
        }

        /// <summary>
        /// The type is a free string stored as given, and this builder does not link it to
        /// ImageUrl, so either can be set regardless of the other.
        /// </summary>
        public QRCodeOverlayBuilder Type(string type)
        {
            overlay.Type = type;
            return this;
        }

        public QRCodeOverlayBuilder ImageUrl(string imageUrl)
        {
            overlay.ImageUrl = imageUrl;
            return this;
        }

        public QRCodeOverlayBuilder Width(double width)
        {
            overlay.Width = width;
            return this;
        }
    }
}
