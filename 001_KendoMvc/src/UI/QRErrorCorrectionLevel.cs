namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The error correction level of the QR code: L (about 7%), M (15%), Q (25%) or H (30%).
    /// </summary>
    public enum QRErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }
}
