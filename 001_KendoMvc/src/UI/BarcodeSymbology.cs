/*
 * Lists the barcode symbologies. Barcode writes the chosen member under "type" by its enum name,
 * so renaming a member changes the value sent to the client.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The symbology (encoding) of a barcode.
    /// </summary>
    public enum BarcodeSymbology
    {
        EAN8,
        EAN13,
        UPCE,
        UPCA,
        Code11,
        Code39,
        Code39Extended,
        Code93,
        Code93Extended,
        Code128,
        Code128A,
        Code128B,
        Code128C,
        GS1128,
        MSImod10,
        MSImod11,
        MSImod1010,
        MSImod1110,
        POSTNET
    }
}
