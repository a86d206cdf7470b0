namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The character encoding of the QR code's value.
    /// </summary>
    public enum QREncoding
    {
        ISO_8859_1,
        UTF_8
    }
}
