/*
 * Declares the native exports of DotNetBridgeU.dll, checks the native API version, and turns the
 * native result codes into managed exceptions. Each export returns an Error code as a uint. Any
 * real output comes back through out parameters, usually a 64-bit handle. Every derived proxy
 * (VTRun, NLP, CG, RUG) runs this constructor first, so each new proxy re-reads the native version
 * before making its own native call. Derived classes pass each export's return value to CallApi,
 * which throws unless the code is NONE. The caller must create handles in order: VTRun, then NLP,
 * then CG, then RUG.
 */
using System;
using System.Runtime.InteropServices;

namespace VisualText
{
    //
    // Managed code receiver for all DotNetBridgeU.dll exports in native code
    //
    public class ApiBridge : ApiProxy
    {
        /// <summary>
        /// Result codes the native exports return. CallApi treats zero (NONE) as success and throws
        /// for any other value.
        /// </summary>
        protected enum Error:int
        {
            NONE           = 0,
            INVALID_COMMAND= 100,
            BAD_POINTER    = 101,
            BAD_HANDLE     = 102,
            BAD_PARAMETER  = 103,
            BUFFER_TOO_SMALL = 104,
            INTERNAL_ERROR = 200,
            EXCEPTION      = 201
        }

        //
        // Static Copy from native source DotNetBridgeU.h
        //
        protected static uint apiVersionSupported = 1; 

        //
        // .NET wrappers for CLR/Win32 managed code bridge exports to native code
        //
        [DllImport("DotNetBridgeU.dll", EntryPoint = "ApiVersion", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint ApiVersion();

        [DllImport("DotNetBridgeU.dll", EntryPoint = "ApiRevision", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint ApiRevision();

        /// <summary>
        /// A BStr return is copied into a managed string by the interop marshaller, which then
        /// frees the native BSTR.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "ApiBuildDate", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        protected static extern string ApiBuildDate();

        [DllImport("DotNetBridgeU.dll", EntryPoint = "ApiDescription", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        protected static extern string ApiDescription();


        /// <summary>
        /// The new runtime handle comes back through the 8-byte out parameter. LPStr sends the
        /// paths as ANSI strings, and Bool sends a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "VTRun_New", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint VTRun_New([MarshalAs(UnmanagedType.LPStr)] string logFile, [MarshalAs(UnmanagedType.LPStr)] string rbfSpecDir, [MarshalAs(UnmanagedType.Bool)] bool silent, [MarshalAs(UnmanagedType.U8)]out ulong handle);

        /// <summary>
        /// Takes only the runtime handle. VTRun.Dispose is its caller.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "VTRun_Delete", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint VTRun_Delete([MarshalAs(UnmanagedType.U8)] ulong hVTRun);


        /// <summary>
        /// Needs a live runtime handle. NLP_Delete later receives that runtime handle again,
        /// alongside the NLP handle.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "NLP_New", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint NLP_New([MarshalAs(UnmanagedType.U8)] ulong hVTRun, [MarshalAs(UnmanagedType.LPStr)] string appDir, [MarshalAs(UnmanagedType.LPStr)] string appName, [MarshalAs(UnmanagedType.Bool)] bool develop, [MarshalAs(UnmanagedType.Bool)] bool silent, [MarshalAs(UnmanagedType.Bool)] bool compiled, [MarshalAs(UnmanagedType.U8)] out ulong handle);

        [DllImport("DotNetBridgeU.dll", EntryPoint = "NLP_Delete", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint NLP_Delete([MarshalAs(UnmanagedType.U8)] ulong hVTRun, [MarshalAs(UnmanagedType.U8)] ulong hNLP);

        /// <summary>
        /// Returns two outcomes: the Error code as the return value and a bool through the out
        /// parameter. NLP.MakeAnalyzer throws on the first and returns the second.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "NLP_MakeAnalyzer", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint NLP_MakeAnalyzer([MarshalAs(UnmanagedType.U8)] ulong hNLP, [MarshalAs(UnmanagedType.LPStr)] string sequence, [MarshalAs(UnmanagedType.LPStr)] string appDir, [MarshalAs(UnmanagedType.Bool)] bool develop, [MarshalAs(UnmanagedType.Bool)] bool silent, [MarshalAs(UnmanagedType.LPStr)] string outDir, [MarshalAs(UnmanagedType.Bool)] bool compile, [MarshalAs(UnmanagedType.Bool)] bool compiled, [MarshalAs(UnmanagedType.Bool)] bool fromKB, [MarshalAs(UnmanagedType.Bool)] out bool result);

        /// <summary>
        /// Both out strings are marshalled as BSTRs. maxBufferOut is passed as an unsigned 8-byte
        /// value.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "NLP_Analyze", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint NLP_Analyze([MarshalAs(UnmanagedType.U8)] ulong hNLP, [MarshalAs(UnmanagedType.LPStr)] string inputBuffer, [MarshalAs(UnmanagedType.LPStr)] string inputPath, [MarshalAs(UnmanagedType.LPStr)] string outputPath, [MarshalAs(UnmanagedType.LPStr)] string appDir, [MarshalAs(UnmanagedType.LPStr)] string outDir, [MarshalAs(UnmanagedType.LPStr)] string datum, [MarshalAs(UnmanagedType.Bool)] bool logFiles, [MarshalAs(UnmanagedType.Bool)] bool silent, [MarshalAs(UnmanagedType.Bool)] bool compiled, [MarshalAs(UnmanagedType.BStr)] out string streamOut, [MarshalAs(UnmanagedType.BStr)] out string bufferOut, [MarshalAs(UnmanagedType.U8)]ulong maxBufferOut);


        /// <summary>
        /// Takes both a runtime handle and an NLP handle, so both must exist before a graph can be
        /// made.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "CG_New", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint CG_New([MarshalAs(UnmanagedType.U8)] ulong hVTRun, [MarshalAs(UnmanagedType.LPStr)] string appDir,  [MarshalAs(UnmanagedType.Bool)] bool compiled, [MarshalAs(UnmanagedType.U8)] ulong hNLP, [MarshalAs(UnmanagedType.U8)] out ulong handle);

        [DllImport("DotNetBridgeU.dll", EntryPoint = "CG_Delete", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint CG_Delete([MarshalAs(UnmanagedType.U8)] ulong hVTRun, [MarshalAs(UnmanagedType.U8)] ulong hCG);
        
        /// <summary>
        /// The concept lookups return raw handles through out parameters, and CG wraps each one in
        /// a Concept.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "CG_FindConceptRoot", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint CG_FindConceptRoot([MarshalAs(UnmanagedType.U8)] ulong hCG, [MarshalAs(UnmanagedType.U8)] out ulong concept);

        [DllImport("DotNetBridgeU.dll", EntryPoint = "CG_FindConceptName", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint CG_FindConceptName([MarshalAs(UnmanagedType.U8)] ulong hCG, [MarshalAs(UnmanagedType.U8)] ulong parent, [MarshalAs(UnmanagedType.LPStr)] string name, [MarshalAs(UnmanagedType.U8)] out ulong concept);

        /// <summary>
        /// pos is a signed 32-bit index under the parent concept.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "CG_FindConceptPos", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint CG_FindConceptPos([MarshalAs(UnmanagedType.U8)] ulong hCG, [MarshalAs(UnmanagedType.U8)] ulong parent, [MarshalAs(UnmanagedType.I4)] int pos, [MarshalAs(UnmanagedType.U8)] out ulong concept);

        [DllImport("DotNetBridgeU.dll", EntryPoint = "CG_MakeConcept", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint CG_MakeConcept([MarshalAs(UnmanagedType.U8)] ulong hCG, [MarshalAs(UnmanagedType.U8)] ulong parent, [MarshalAs(UnmanagedType.LPStr)] string name, [MarshalAs(UnmanagedType.U8)] out ulong concept);


        /// <summary>
        /// Takes no RUG handle, which is why RUG.Init can be static.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "RUG_Init", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint RUG_Init([MarshalAs(UnmanagedType.U8)] ulong hConcept, [MarshalAs(UnmanagedType.U8)] ulong hCG);

        [DllImport("DotNetBridgeU.dll", EntryPoint = "RUG_New", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint RUG_New([MarshalAs(UnmanagedType.U8)] ulong hConcept, [MarshalAs(UnmanagedType.U8)] ulong hNLP, [MarshalAs(UnmanagedType.LPStr)] string appDir, [MarshalAs(UnmanagedType.U8)] ulong hCG, [MarshalAs(UnmanagedType.U8)] out ulong handle);

        /// <summary>
        /// Unlike NLP_Delete and CG_Delete, it receives no runtime handle.
        /// </summary>
        [DllImport("DotNetBridgeU.dll", EntryPoint = "RUG_Delete", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint RUG_Delete([MarshalAs(UnmanagedType.U8)] ulong hRUG);

        [DllImport("DotNetBridgeU.dll", EntryPoint = "RUG_Generate", CallingConvention = CallingConvention.StdCall)]
        protected static extern uint RUG_Generate([MarshalAs(UnmanagedType.U8)] ulong hRUG, [MarshalAs(UnmanagedType.Bool)] bool justDirty, [MarshalAs(UnmanagedType.Bool)] bool skipLocks, [MarshalAs(UnmanagedType.Bool)] out bool result);
        
        //
        // Dynamic
        //
        protected uint apiVersion = 0;
        /// <summary>
        /// These fields are filled once by the constructor. They stay zero or empty if a native
        /// call throws before reaching them.
        /// </summary>
        protected uint apiRevision = 0;
        protected string apiDate = "";
        protected string apiDescription = "";
        /// <summary>
        /// Holds the description, version, revision and build date combined into one string,
        /// exposed through ApiSummary.
        /// </summary>
        protected string apiSummary = "";

        /// <summary>
        /// Runs before the body of every derived proxy constructor, because C# calls the
        /// parameterless base constructor implicitly.
        /// </summary>
        public ApiBridge()
        {             
            // Wraps every failure in one exception, whether it is a load failure of
            // DotNetBridgeU.dll on the first native call or the version mismatch below.
            try
            {                
                this.apiVersion = ApiBridge.ApiVersion();
                this.apiRevision = ApiBridge.ApiRevision();
                this.apiDate = ApiBridge.ApiBuildDate();
                this.apiDescription = ApiBridge.ApiDescription();
                // With description D, version 1 and revision 2, the summary reads "D, Version:
                // 1.2, Build date: " followed by the returned date string.
                this.apiSummary = String.Format("{0}, Version: {1}.{2}, Build date: {3}", this.apiDescription, this.apiVersion, this.apiRevision, this.apiDate);

                // Compares only the major version with apiVersionSupported. Version 1 with any
                // revision passes, while version 2 fails.
                if (this.apiVersion != ApiBridge.apiVersionSupported)
                    throw new System.Exception(String.Format("API version {0}.{1} [Build date: {2}] is not supported by this module.", this.apiVersion, this.apiRevision, this.apiDate));
            }
            catch(System.Exception e)
            {
                // The cause is kept as InnerException. This base constructor runs outside the try
                // blocks of the derived constructors, so this exception reaches their callers
                // without a second proxy-specific wrapper.
                throw new System.Exception("Could not initialize CLR/Win32 bridge.", e);
            }
        }

        public string ApiSummary { get { return this.apiSummary; } }

        //
        // Thrower
        //

        protected static void CallApi(string name, ulong code)
        {
            // The uint result arrives widened to ulong and is cast to Error. For example, 102
            // becomes BAD_HANDLE and gives "Error 'BAD_HANDLE' from 'CG_New' API call."; a code
            // with no named member prints as its number.
            ApiBridge.Error apiResult = (ApiBridge.Error)code;
            if (apiResult != ApiBridge.Error.NONE)
                throw new System.Exception(String.Format("Error '{0}' from '{1}' API call.", apiResult, name));
        }
    }
}
