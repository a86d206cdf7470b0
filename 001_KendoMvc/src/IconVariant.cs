/*
 * Three icon styles; the extension methods below write each as lowercase text.
 */
namespace Kendo.Mvc
{
    public enum IconVariant
    {
        Solid,
        Outline,
        Duotone
    }
}
