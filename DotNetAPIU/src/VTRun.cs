/*
 * Wraps the native runtime, the root object for the others. NLP and CG proxies are created through
 * it and keep a reference to it, because their native delete calls need its handle. Dispose NLP
 * and CG proxies before this one, or their deletes receive a runtime handle of zero.
 */
using System;

namespace VisualText
{
    public class VTRun : ApiBridge
    {
        public VTRun(string logFile, string rbfSpecDir, bool silent)
        {
            try
            {
                ApiBridge.CallApi("VTRun_New", ApiBridge.VTRun_New(logFile, rbfSpecDir, silent, out this.apiHandle));
            }
            catch(System.Exception e)
            {
                throw new System.Exception("Failed to construct VTRun proxy.", e);
            }
        }

        /// <summary>
        /// Overrides the base Dispose; clears the handle even if the native delete fails.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // Skips deletion once the handle is zero, so a second Dispose does nothing.
                if (this.IsAllocated)
                    ApiBridge.CallApi("VTRun_Delete", ApiBridge.VTRun_Delete(this.apiHandle));
            }
            catch(System.Exception e)
            {
                throw new System.Exception("Failed to destroy VTRun proxy.", e);
            }
            finally
            {
                base.Dispose();
            }
        }

        /// <summary>
        /// Passes this runtime to the NLP constructor, which reads its handle for NLP_New and keeps
        /// the reference for NLP_Delete.
        /// </summary>
        public NLP MakeNLP(string appDir, string appName, bool develop, bool silent, bool compiled)
        {
            return new NLP(this, appDir, appName, develop, silent, compiled);
        }
        
        public CG MakeCG(string appDir, bool compiled, NLP nlp)
        {
            return new CG(this, appDir, compiled, nlp);            
        }
    }
}
