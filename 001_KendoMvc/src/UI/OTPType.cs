/*
 * Values for the OTP input's Type option, written through Serialize.
 */
namespace Kendo.Mvc.UI
{
    public enum OTPType
    {
        Text,
        Number,
        Password
    }
}
