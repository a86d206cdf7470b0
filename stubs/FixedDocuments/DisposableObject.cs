// Stand-in for the disposable helper of the PDF document-processing library that part 006 uses;
// that library is not served here.
using System;

namespace Telerik.Windows.Documents.Utilities
{
    /// <summary>
    /// Runs the given action once, when disposed.
    /// </summary>
    public class DisposableObject : IDisposable
    {
        private Action onDispose;

        public DisposableObject(Action onDispose)
        {
            this.onDispose = onDispose;
        }

        public void Dispose()
        {
            var action = onDispose;
            onDispose = null;
            action?.Invoke();
        }
    }
}
