/*
 * Each test builds and shows a new FormMain, then reads and sets its private designer fields
 * through Get by reflection. Showing the form raises Load, which sets the defaults the first test
 * checks. RunTest fills the folder, sequence and input boxes and clicks Test. The folder it uses
 * exists only after RunTest, so Dispose checks before deleting it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VisualText.Tests
{
	/// <summary>
	/// The test harness window, shown; its private controls are reached by reflection.
	/// </summary>
	public class FormMainTests : IDisposable
	{
		readonly FormMain form = new FormMain();
		readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public FormMainTests()
		{
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			if (Directory.Exists(dir))
				Directory.Delete(dir, true);
		}

		T Get<T>(string name)
		{
			// A misspelled field name makes GetField return null and the call throw
			// NullReferenceException, and a wrong T throws InvalidCastException.
			return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		[Fact]
		public void ShownWithTheDefaults()
		{
			Assert.True(Get<CheckBox>("chkSilent").Checked);
			Assert.True(Get<CheckBox>("chkLogFiles").Checked);
			Assert.False(Get<CheckBox>("chkDevelop").Checked);
			Assert.Equal("output.txt", Get<TextBox>("txtOutputFile").Text);
			Assert.True(Get<RadioButton>("radioFileInput").Checked);
			Assert.True(Get<TextBox>("txtInputFile").Enabled);
			Assert.False(Get<TextBox>("txtInputBuffer").Enabled);
		}

		[Fact]
		public void RadioButtonsSwitchTheInput()
		{
			// Both radio buttons share one group box, so checking one unchecks the other and both
			// change handlers run.
			Get<RadioButton>("radioBufferInput").Checked = true;
			Assert.False(Get<TextBox>("txtInputFile").Enabled);
			Assert.False(Get<Button>("btnBrowseInputFile").Enabled);
			Assert.True(Get<TextBox>("txtInputBuffer").Enabled);
			Get<RadioButton>("radioFileInput").Checked = true;
			Assert.True(Get<TextBox>("txtInputFile").Enabled);
			Assert.False(Get<TextBox>("txtInputBuffer").Enabled);
		}

		[Fact]
		public void CloseButtonClosesTheWindow()
		{
			// Closing a shown, non-modal form also disposes it.
			Get<Button>("btnClose").PerformClick();
			Assert.True(form.IsDisposed);
		}

		void RunTest(bool withSequence)
		{
			Directory.CreateDirectory(Path.Combine(dir, "output"));
			if (withSequence)
				File.WriteAllText(Path.Combine(dir, "analyzer.seq"), "");
			// Both a file and buffer text are supplied, so only the radio choice decides which one
			// gets analyzed.
			File.WriteAllText(Path.Combine(dir, "input.txt"), "From a file.");
			Get<TextBox>("txtAppFolder").Text = dir;
			Get<TextBox>("txtSequenceFile").Text = Path.Combine(dir, "analyzer.seq");
			Get<TextBox>("txtInputFile").Text = Path.Combine(dir, "input.txt");
			Get<TextBox>("txtOutFolder").Text = Path.Combine(dir, "output");
			Get<TextBox>("txtInputBuffer").Text = "Typed text";
			Get<Button>("btnTest").PerformClick();
		}

		/// <summary>
		/// The text boxes show CRLF line ends. The output file is compared after folding them to
		/// LF, since the file may use either.
		/// </summary>
		[Theory]
		[InlineData(false, "From\r\na\r\nfile\r\n.\r\n", "4 tokens\r\n")]
		[InlineData(true, "Typed\r\ntext\r\n", "2 tokens\r\n")]
		public void TestButtonRunsTheWholeChain(bool buffer, string tokens, string count)
		{
			Get<RadioButton>("radioBufferInput").Checked = buffer;
			RunTest(true);
			Assert.Equal("Test completed with no errors", Get<TextBox>("txtError").Text);
			Assert.Contains("Version: 1.0", Get<TextBox>("txtInfo").Text);
			Assert.Equal(tokens, Get<TextBox>("txtStreamOut").Text);
			Assert.Equal(count, Get<TextBox>("txtBufferOut").Text);
			Assert.Equal(tokens.Replace("\r\n", "\n"), Get<TextBox>("txtFileOut").Text.Replace("\r\n", "\n"));
			File.WriteAllText(Path.Combine(dir, "output", "output.txt"), "");	// the form has closed it
		}

		[Fact]
		public void TestButtonReportsAMissingSequenceFile()
		{
			RunTest(false);
			// A missing sequence file makes analyzer creation fail. EndsWith allows other text
			// before the message, which ends with two spaces.
			Assert.EndsWith("Could not make analyzer.  ", Get<TextBox>("txtError").Text);
		}
	}
}
