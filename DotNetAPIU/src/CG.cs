/*
 * Wraps a native concept graph. VTRun.MakeCG creates it from a runtime and an NLP proxy. It
 * returns Concept wrappers for root, name and position lookups and for new concepts, and it
 * deletes the native graph on Dispose. It keeps a runtime reference because deletion needs the
 * runtime handle as well as the graph's own handle.
 */
using System;

namespace VisualText
{
    public class CG : ApiBridge
    {
        protected VTRun runtime = null;

        internal CG(VTRun runtime, string appDir, bool compiled, NLP nlp)
        {
            this.runtime = runtime;
            try
            {
                if (this.runtime == null) throw new System.Exception("Missing runtime object.");
                // The out parameter writes the new handle straight into apiHandle. A null nlp
                // raises a NullReferenceException, which is wrapped like any other failure.
                CallApi("CG_New", CG_New(this.runtime.ApiHandle, appDir, compiled, nlp.ApiHandle, out this.apiHandle));
            }
            catch(System.Exception e)
            {
                throw new System.Exception("Failed to construct CG proxy.", e);
            }
        }

        /// <summary>
        /// Overrides ApiProxy.Dispose, so calling it through an ApiProxy or IDisposable reference
        /// deletes the native graph too.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // Passes the runtime's current handle, which is zero if that VTRun was disposed
                // first.
                if (this.IsAllocated)
                    CallApi("CG_Delete", CG_Delete(this.runtime.ApiHandle, this.apiHandle));
            }
            catch(System.Exception e)
            {
                throw new System.Exception("Failed to destroy CG proxy.", e);
            }
            finally
            {
                // Runs even when deletion throws, so the handle is cleared and a later Dispose
                // does nothing.
                base.Dispose();
            }
        }

        public Concept FindConceptRoot()
        {
            ulong concept = 0;
            // Wraps the handle exactly as returned, including zero, so callers can test IsNull.
            // The Concept's own Dispose frees nothing natively.
            CallApi("CG_FindConceptRoot", CG_FindConceptRoot(this.ApiHandle, out concept));
            return new Concept(concept);

        }

        public Concept FindConcept(Concept parent, string name)
        {
            ulong concept = 0;
            CallApi("CG_FindConceptName", CG_FindConceptName(this.ApiHandle, parent.ApiHandle, name, out concept));
            return new Concept(concept);

        }

        public Concept FindConcept(Concept parent, int pos)
        {
            ulong concept = 0;
            CallApi("CG_FindConceptPos", CG_FindConceptPos(this.ApiHandle, parent.ApiHandle, pos, out concept));
            return new Concept(concept);
        }
        
        public Concept MakeConcept(Concept parent, string name)
        {
            ulong concept = 0;
            CallApi("CG_MakeConcept", CG_MakeConcept(this.ApiHandle, parent.ApiHandle, name, out concept));
            return new Concept(concept);
        }


    }
}
