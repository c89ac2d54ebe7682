/*
 * Wraps a native object built from a concept, an NLP and a CG handle. Generate returns its result
 * bool. Dispose deletes the native object using only its own handle, and static Init works from a
 * concept and a CG without any RUG instance.
 */
using System;

namespace VisualText
{
    public class RUG : ApiBridge
    {
        public RUG(Concept gram, NLP nlp, string appDir, CG cg)
        {
            try
            {
                // A null argument raises a NullReferenceException that is wrapped with the message
                // below.
                ApiBridge.CallApi("RUG_New", ApiBridge.RUG_New(gram.ApiHandle, nlp.ApiHandle, appDir, cg.ApiHandle, out this.apiHandle));
            }
            catch(System.Exception e)
            {
                throw new System.Exception("Failed to construct RUG proxy.", e);
            }           
        }

        /// <summary>
        /// Overrides the base Dispose, so it also runs when called through a base or IDisposable
        /// reference.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // Deletes with only this object's handle, so no runtime reference is needed.
                if (this.IsAllocated)
                    ApiBridge.CallApi("RUG_Delete", ApiBridge.RUG_Delete(this.apiHandle));
            }
            catch(System.Exception e)
            {
                throw new System.Exception("Failed to destroy RUG proxy.", e);
            }
            finally
            {
                base.Dispose();
            }
        }

        public bool Generate(bool justDirty, bool skipLocks)
        {
            bool result = false;
            ApiBridge.CallApi("RUG_Generate", ApiBridge.RUG_Generate(this.ApiHandle, justDirty, skipLocks, out result));
            return result;
        }

        /// <summary>
        /// Static because RUG_Init takes no RUG handle, only the concept and CG handles.
        /// </summary>
        public static void Init(Concept gram, CG cg)
        {
            ApiBridge.CallApi("RUG_Init", ApiBridge.RUG_Init(gram.ApiHandle, cg.ApiHandle));
        }
    }
}
