/*
 * Wraps a native analyzer object that VTRun.MakeNLP creates from the runtime handle. It builds
 * analyzers and runs analyses on that handle, and every result passes through CallApi, which
 * throws on a non-NONE code. The runtime reference is kept because NLP_Delete needs the runtime
 * handle together with this object's handle. An NLP must exist before VTRun.MakeCG or a RUG can be
 * made, since both pass its handle on.
 */
using System;

namespace VisualText
{
    public class NLP : ApiBridge
    {
        protected VTRun runtime = null;

        internal NLP(VTRun runtime, string appDir, string appName, bool develop, bool silent, bool compiled)
        {
            this.runtime = runtime;
            try
            {
                if (this.runtime == null) throw new System.Exception("Missing runtime object.");
                // The new handle lands directly in apiHandle. If the call fails, apiHandle can
                // still be zero and the constructor throws.
                ApiBridge.CallApi("NLP_New",ApiBridge.NLP_New(this.runtime.ApiHandle, appDir, appName, develop, silent, compiled, out this.apiHandle));
            }
            catch(System.Exception e)
            {
                throw new System.Exception("Failed to construct NLP proxy.", e);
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
                // Skips the native call when the handle is already zero, so a repeated Dispose is
                // harmless. If the runtime was disposed first, its handle is passed as zero.
                if (this.IsAllocated)
                    ApiBridge.CallApi("NLP_Delete", ApiBridge.NLP_Delete(this.runtime.ApiHandle, this.apiHandle));
            }
            catch(System.Exception e)
            {
                throw new System.Exception("Failed to destroy NLP proxy.", e);
            }
            finally
            {
                // Clears the handle even when deletion failed and the exception is rethrown.
                base.Dispose();
            }
        }

        public bool MakeAnalyzer(string sequence, string appDir, bool develop, bool silent, string outDir, bool compile, bool compiled, bool fromKB)
        {
            bool result = false;
            // A non-NONE code throws before the result is returned, so false here comes from the
            // out bool rather than from a failed call.
            ApiBridge.CallApi("NLP_MakeAnalyzer", ApiBridge.NLP_MakeAnalyzer(this.ApiHandle, sequence, appDir, develop, silent, outDir, compile, compiled, fromKB, out result));
            return result;
        }

        public void Analyze(string inputBuffer, string inputPath, string outputPath, string appDir, string outDir, string datum, bool logFiles, bool silent, bool compiled, out string streamOut, out string bufferOut, ulong maxBufferOut)
        {
            // The out strings are set by the marshaller from the native BSTRs. On a non-NONE code,
            // CallApi throws after they have been assigned.
            ApiBridge.CallApi("NLP_Analyze", ApiBridge.NLP_Analyze(this.ApiHandle, inputBuffer, inputPath, outputPath, appDir, outDir, datum, logFiles, silent, compiled, out streamOut, out bufferOut, maxBufferOut));
        }


    }
}
