namespace Kendo.Mvc
{
    /// <summary>
    /// A descriptor that reads and writes itself as one piece of a "~"-joined request string.
    /// </summary>
    public interface IDescriptor
    {
        void Deserialize(string source);

        string Serialize();
    }
}
