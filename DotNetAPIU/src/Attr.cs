/*
 * Holds a raw native handle returned to managed code; Dispose only clears it.
 */
namespace VisualText
{
    public class Attr : ApiProxy
    {
        internal Attr(ulong handle)
            : base(handle)
        {
        }
    }
}
