namespace Kendo.Mvc.Infrastructure
{
    /// <summary>
    /// Stores values that a later request reads, such as the deferred scripts and styles.
    /// </summary>
    public interface ICacheProvider
    {
        void Insert(string key, object value);
    }
}
