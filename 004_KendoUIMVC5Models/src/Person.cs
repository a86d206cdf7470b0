namespace KendoUIMVC5.Models
{
    /// <summary>
    /// A person held by PersonHolder; nothing reads its members.
    /// </summary>
    public class Person
    {
    }
}
