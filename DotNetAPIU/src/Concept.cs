namespace VisualText
{
    /// <summary>
    /// We don't want to create a class hierarchy in managed code, but we need a holder for
    /// types passed back from method calls
    /// </summary>
    public class Concept : ApiProxy
    {
        /// <summary>
        /// Constructed only from inside the assembly, from handles returned by CG lookups.
        /// </summary>
        internal Concept(ulong handle)
            : base(handle)
        {
        }
    }
}
