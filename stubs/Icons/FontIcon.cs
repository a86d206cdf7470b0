// Stand-in for the FontIcon enumeration of the outside font icon package (namespace
// Telerik.FontIcons): only the icons part 001's own code names. A member renders as the CSS class
// k-i-<kebab-case name> of the icon font.
namespace Telerik.FontIcons
{
    public enum FontIcon
    {
        ArrowsSwap,
        Cancel,
        Columns,
        Filter,
        Group,
        Pencil,
        Plus,
        Save,
        Search,
        SelectAll,
        Sparkles,
        Trash
    }
}
