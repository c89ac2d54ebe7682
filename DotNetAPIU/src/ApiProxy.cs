using System;

namespace VisualText
{
    /// <summary>
    /// Base holder for a native handle; zero means no handle. Dispose only clears the field, so
    /// native deletion is left to subclasses that override Dispose.
    /// </summary>
    public class ApiProxy  : IDisposable
    {
        protected ulong apiHandle = 0;

        internal ApiProxy()
        {
            this.apiHandle = 0;
        }

        internal ApiProxy(ulong handle)
        {
            this.apiHandle = handle;
        }

        public virtual void Dispose()
        {
            // Clearing to zero makes IsAllocated false, so a repeated subclass Dispose skips the
            // native delete.
            this.apiHandle = 0; // does not free handle
        }

        public bool IsNull { get { return this.ApiHandle == 0; } }
        public bool IsAllocated { get { return this.apiHandle != 0; } }
        public ulong ApiHandle { get { return this.apiHandle; }  }
     }
}
