/*
 * Holds a raw native handle returned to managed code; Dispose only clears it.
 */
namespace VisualText
{
    public class Val : ApiProxy
    {
        internal Val(ulong handle)
            : base(handle)
        {
        }
    }
}
