/*
 * Each test gets a fresh temp folder, a VTRun that logs into it, and an NLP made from that run.
 * The tests then drive analyzer, graph and generator calls and check results or exception
 * messages. Every failing native call surfaces as a plain Exception whose message reads "Error
 * '<code>' from '<call>' API call.", and proxy constructors and destructors wrap that error in
 * their own message. The assembly attribute makes every test class in this assembly run one after
 * another instead of in parallel.
 */
using System;
using System.IO;
using VisualText;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VisualText.Tests
{
	/// <summary>
	/// The library's calls through its own proxies, on the bridge stand-in.
	/// </summary>
	public class ApiTests : IDisposable
	{
		/// <summary>
		/// A random name under the temp path gives each test instance its own folder, which Dispose
		/// deletes recursively.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		readonly VTRun run;
		readonly NLP nlp;

		public ApiTests()
		{
			Directory.CreateDirectory(dir);
			run = new VTRun(Path.Combine(dir, "visualtext.log"), dir, true);
			nlp = run.MakeNLP(dir, "app", false, true, false);
		}

		/// <summary>
		/// nlp is freed before run; the last IDisposable test shows native deletes fail once the
		/// runtime is gone.
		/// </summary>
		public void Dispose()
		{
			nlp.Dispose();
			run.Dispose();
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ConnectReportsTheBridgeVersion()
		{
			Assert.Contains(", Version: 1.0, Build date: ", run.ApiSummary);
		}

		[Fact]
		public void MakeAnalyzerAnswersWhetherTheSequenceOpens()
		{
			string sequence = Path.Combine(dir, "analyzer.seq");
			// With no file at that path the call answers false rather than throwing, and an empty
			// file is enough for true.
			Assert.False(nlp.MakeAnalyzer(sequence, dir, false, true, dir, false, false, false));
			File.WriteAllText(sequence, "");
			Assert.True(nlp.MakeAnalyzer(sequence, dir, false, true, dir, false, false, false));
		}

		[Fact]
		public void AnalyzeTokenizesABufferOrAFile()
		{
			string stream, buffer;
			// Buffer input with no file: "Hi, you" splits into Hi, the comma and you, each
			// followed by a newline in stream, while buffer gets the count; the same stream text
			// is also written to buffer.txt in dir.
			nlp.Analyze("Hi, you", null, "buffer.txt", dir, dir, "datum", false, true, false, out stream, out buffer, 100);
			Assert.Equal("Hi\n,\nyou\n", stream);
			Assert.Equal("3 tokens\n", buffer);
			Assert.Equal(stream, File.ReadAllText(Path.Combine(dir, "buffer.txt")));

			// A non-ASCII letter stays inside one token, so "über 42" gives two tokens.
			File.WriteAllText(Path.Combine(dir, "input.txt"), "über 42");
			nlp.Analyze(null, Path.Combine(dir, "input.txt"), "file.txt", dir, dir, "datum", false, true, false, out stream, out buffer, 100);
			Assert.Equal("über\n42\n", stream);
			Assert.Equal("2 tokens\n", buffer);
			Assert.Equal(stream, File.ReadAllText(Path.Combine(dir, "file.txt")));
		}

		[Fact]
		public void AnalyzeRefusesATooSmallBuffer()
		{
			string stream, buffer;
			// The last argument is the buffer size; the output for "a b" needs more than 3
			// characters, so the call fails with this code.
			Exception e = Assert.Throws<Exception>(() => nlp.Analyze("a b", null, "out.txt", dir, dir, "datum", false, true, false, out stream, out buffer, 3));
			Assert.Equal("Error 'BUFFER_TOO_SMALL' from 'NLP_Analyze' API call.", e.Message);
		}

		[Fact]
		public void GraphFindsConceptsByNameAndPosition()
		{
			CG cg = run.MakeCG(dir, false, nlp);
			Concept root = cg.FindConceptRoot();
			Assert.True(root.IsAllocated);
			// Looking up a missing name gives an unallocated concept, not an exception.
			Assert.False(cg.FindConcept(root, "gram").IsAllocated);
			cg.MakeConcept(root, "first");
			Concept gram = cg.MakeConcept(root, "gram");
			Assert.Equal(gram.ApiHandle, cg.FindConcept(root, "gram").ApiHandle);
			// Positions count children from 1 in creation order: first is 1, gram is 2, and 3 is
			// past the end.
			Assert.Equal(gram.ApiHandle, cg.FindConcept(root, 2).ApiHandle);
			Assert.False(cg.FindConcept(root, 3).IsAllocated);
			cg.Dispose();
		}

		[Fact]
		public void GenerateRunsAfterInit()
		{
			CG cg = run.MakeCG(dir, false, nlp);
			Concept gram = cg.MakeConcept(cg.FindConceptRoot(), "gram");
			// Init runs on the concept and graph before the RUG is built over them.
			RUG.Init(gram, cg);
			RUG rug = new RUG(gram, nlp, dir, cg);
			Assert.True(rug.Generate(false, false));
			rug.Dispose();
			cg.Dispose();
		}

		[Fact]
		public void DisposeFreesOnceAndTheHandleIsThenBad()
		{
			nlp.Dispose();
			// A second Dispose does not throw, but the object still holds its freed handle, so
			// later calls fail with BAD_HANDLE.
			nlp.Dispose();
			Exception e = Assert.Throws<Exception>(() => nlp.MakeAnalyzer("analyzer.seq", dir, false, true, dir, false, false, false));
			Assert.Equal("Error 'BAD_HANDLE' from 'NLP_MakeAnalyzer' API call.", e.Message);
		}

		/// <summary>
		/// Calls the protected native entry point with a raw handle, bypassing the already disposed
		/// RUG object.
		/// </summary>
		class Bridge : ApiBridge
		{
			public static void Generate(ulong rug) { bool result; CallApi("RUG_Generate", RUG_Generate(rug, false, false, out result)); }
		}

		[Fact]
		public void DisposeThroughIDisposableFreesTheNativeObject()
		{
			CG cg = run.MakeCG(dir, false, nlp);
			RUG rug = new RUG(cg.FindConceptRoot(), nlp, dir, cg);
			// The handle is read before disposal so the freed native object can still be
			// addressed.
			ulong handle = rug.ApiHandle;
			((IDisposable)rug).Dispose();
			Assert.Equal("Error 'BAD_HANDLE' from 'RUG_Generate' API call.", Assert.Throws<Exception>(() => Bridge.Generate(handle)).Message);
			// With the runtime gone, the native deletes of the graph and the analyzer fail, which shows they run.
			((IDisposable)run).Dispose();
			Assert.Equal("Failed to destroy CG proxy.", Assert.Throws<Exception>(() => ((IDisposable)cg).Dispose()).Message);
			Assert.Equal("Failed to destroy NLP proxy.", Assert.Throws<Exception>(() => ((IDisposable)nlp).Dispose()).Message);
		}

		[Fact]
		public void ConstructorWrapsTheBridgeError()
		{
			nlp.Dispose();
			run.Dispose();
			// After the runtime is disposed, NLP_New's BAD_HANDLE error is kept as the inner
			// exception of the constructor's own error.
			Exception e = Assert.Throws<Exception>(() => run.MakeNLP(dir, "app", false, true, false));
			Assert.Equal("Failed to construct NLP proxy.", e.Message);
			Assert.Equal("Error 'BAD_HANDLE' from 'NLP_New' API call.", e.InnerException.Message);
		}
	}
}
