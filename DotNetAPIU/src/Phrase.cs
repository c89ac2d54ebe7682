/*
 * Holds a raw native handle returned to managed code; Dispose only clears it.
 */
namespace VisualText
{
    public class Phrase : ApiProxy
    {
        internal Phrase(ulong handle)
            : base(handle)
        {
        }
    }
}
