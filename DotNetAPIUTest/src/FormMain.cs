using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;
using System.Text;
using VisualText;

namespace VisualText 
{
	/// ***********************************************************************************
	/// <summary>
	/// Test harness for the .NET analyzer API library
	/// </summary>
	/// <remarks>This is a straightforward app to walk thru basic api functionality
	/// on the .NET platform.  First make all the file form fields to the right values.
	/// Then press Test.
	/// </remarks>
	/// ***********************************************************************************
	public partial class FormMain : System.Windows.Forms.Form
	{
		// ********************************************************
		// Class Data
		// ********************************************************
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkSilent;
		private System.Windows.Forms.CheckBox chkDevelop;
		private System.Windows.Forms.CheckBox chkCompile;
		private System.Windows.Forms.CheckBox chkCompiled;
		private System.Windows.Forms.CheckBox chkLogFiles;
		private System.Windows.Forms.CheckBox chkFromKB;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox txtInputFile;
		private System.Windows.Forms.TextBox txtOutputFile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtLogFile;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtSequenceFile;
		private System.Windows.Forms.TextBox txtAppFolder;
		private System.Windows.Forms.TextBox txtOutFolder;
		private System.Windows.Forms.TextBox txtRBFspecFolder;
		private System.Windows.Forms.Button btnBrowseSequence;
		private System.Windows.Forms.Button btnBrowseApp;
		private System.Windows.Forms.Button btnBrowseOutput;
		private System.Windows.Forms.Button btnBrowseRBFspec;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnBrowseLog;
		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.TextBox txtError;
		private System.Windows.Forms.TextBox txtStandardOut;
		private System.Windows.Forms.TextBox txtStandardErr;
		private System.Windows.Forms.Button btnBrowseInputFile;
		private System.Windows.Forms.Button btnBrowseOutputFile;
		private System.Windows.Forms.TextBox txtStreamOut;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabControl tabOutput;
		private System.Windows.Forms.TabPage tabStream;
		private System.Windows.Forms.TabPage tabBuffer;
		private System.Windows.Forms.TabPage tabStdOut;
		private System.Windows.Forms.TabPage tabStdErr;
		private System.Windows.Forms.TextBox txtInputBuffer;
		private System.Windows.Forms.TextBox txtBufferOut;
		private System.Windows.Forms.RadioButton radioFileInput;
		private System.Windows.Forms.RadioButton radioBufferInput;
		private System.Windows.Forms.TabPage tabOutFile;
		private System.Windows.Forms.TextBox txtFileOut;
		private System.ComponentModel.Container components = null;

		// ********************************************************
		// Constructor
		// ********************************************************
		public FormMain()
		{
			InitializeComponent();
		}

		/// =========================================================
		/// <summary>
		/// Release the readonly resources
		/// </summary>
		/// <param name="disposing"></param>
		/// =========================================================
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null when the designer added no components.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// ********************************************************
		// main
		// ********************************************************
		[STAThread]
		static void Main() 
		{
			Application.Run(new FormMain());
		}

		/// =========================================================
		/// <summary>
		/// Initialize controls.  
		/// </summary>
		/// == edit this to change defaults ==
		/// =========================================================
		private void InitControls()
		{
			txtLogFile.Text = @"C:\temp\visualtext.log";						// where to put debugging messages
			txtRBFspecFolder.Text = @"C:\Program Files\QuadeRix\VisualText\data\rfb\spec";
			txtAppFolder.Text = @"C:\apps\minanalyzer";
			txtSequenceFile.Text = @"C:\apps\minanalyzer\spec\analyzer.seq";
			txtInputFile.Text = @"C:\apps\minanalyzer\input.txt";
			txtOutputFile.Text = "output.txt";
			txtOutFolder.Text = @"C:\apps\minanalyzer\output";

			txtInputBuffer.Text = "The quick brown fox jumped over a lazy programmer";

			chkSilent.Checked = true;					// true

			chkLogFiles.Checked = true;

			radioFileInput.Checked = true;

			// Called directly because the CheckedChanged event does not fire when the radio button
			// is already checked, so the enabled state could otherwise be stale.
			UpdateControls();
		}
		
		/// =========================================================
		/// <summary>
		/// Enable control based on other checkboxes
		/// </summary>
		/// =========================================================
		private void UpdateControls()
		{
			// In buffer mode the input file box stays filled but is disabled. The typed text is
			// used instead.
			bool bUseFile = radioFileInput.Checked;
			txtInputFile.Enabled = bUseFile;
			btnBrowseInputFile.Enabled = bUseFile;

			txtInputBuffer.Enabled = !bUseFile;

		}

		/// =========================================================
		/// <summary>
		/// Choose a file to write
		/// </summary>
		/// <param name="file"></param>
		/// <param name="filetype"></param>
		/// <param name="extension"></param>
		/// <param name="mustExist"></param>
		/// <returns></returns>
		/// =========================================================
		private string BrowseFileSave( string file, string filetype, string extension, bool mustExist )
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.FileName = file;
			dlg.AddExtension = true;
			// This checks only that the folder exists; the file itself may be new.
			dlg.CheckPathExists = mustExist;
			dlg.DefaultExt = "."+extension;
			// Picking an existing file gives no overwrite warning. The dialog only returns a path
			// and writes nothing.
			dlg.OverwritePrompt = false;
			dlg.ValidateNames = true;
			dlg.RestoreDirectory = true;
			dlg.Filter = string.Format( "{0} files (*.{1})|*.{1}|All files (*.*)|*.*", filetype, extension );
		
			// On cancel the caller's current value is returned unchanged, so the textbox keeps its
			// old text.
			if( DialogResult.OK == dlg.ShowDialog() )
				return dlg.FileName;
			else
				return file;
		}

		/// =========================================================
		/// <summary>
		/// Choose a file to read
		/// </summary>
		/// <param name="file"></param>
		/// <param name="filetype"></param>
		/// <param name="extension"></param>
		/// <param name="mustExist"></param>
		/// <returns></returns>
		/// =========================================================
		private string BrowseFileOpen( string file, string filetype, string extension, bool mustExist )
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.FileName = file;
			dlg.AddExtension = true;
			// With mustExist false, a name that does not exist yet can still be returned.
			dlg.CheckFileExists = mustExist;
			dlg.DefaultExt = "."+extension;
			dlg.ValidateNames = true;
			dlg.RestoreDirectory = true;
			dlg.Filter = string.Format( "{0} files (*.{1})|*.{1}|All files (*.*)|*.*", filetype, extension );
		
			// On cancel the caller's current value is returned unchanged.
			if( DialogResult.OK == dlg.ShowDialog() )
				return dlg.FileName;
			else
				return file;
		}

		/// =========================================================
		/// <summary>
		/// Browse for a good folder
		/// </summary>
		/// <param name="Folder"></param>
		/// <returns></returns>
		/// =========================================================
		private string BrowseFolder( string folder )
		{
			OpenFolderDialog dlg = new OpenFolderDialog( "Choose Folder", folder );
			
			// A cancelled dialog leaves ReturnPath null. The incoming folder is returned instead,
			// so the textbox never receives null.
			if( DialogResult.OK == dlg.ShowDialog() )
				return dlg.ReturnPath;
			else
				return folder;
		}

		/// **********************************************************
		/// <summary>
		/// Run thru several api operations and check for errors.
		/// </summary>
		/// **********************************************************
		private void Test()
		{
			this.Cursor = Cursors.WaitCursor;

			// Console output is redirected before the try so the finally below can always show it
			// and restore the real streams, even when setup fails.
			StringWriter stdOut = new StringWriter();
			StringWriter stdErr = new StringWriter();

			Console.SetOut(stdOut);
			Console.SetError(stdErr);

			try
			{
				txtInfo.Clear();
				txtError.Clear();
				txtFileOut.Clear();
				txtStreamOut.Clear();
				txtBufferOut.Clear();
				txtStandardOut.Clear();
				txtStandardErr.Clear();		
				// Forces a repaint of the cleared boxes before the long analyzer run blocks the UI
				// thread.
				Update();

				#region Snatch relevant editbox data for eventual api calls

				bool bDevelop = chkDevelop.Checked;
				bool bSilent = chkSilent.Checked;
				bool bCompile = chkCompile.Checked;
				bool bCompiled = chkCompiled.Checked;
				bool bFromKB = chkFromKB.Checked;
				bool bLogFiles = chkLogFiles.Checked;

				
				// ===== set up absolute path for log file

				string strLogFile = txtLogFile.Text;

				string strRBFspecPath = txtRBFspecFolder.Text;

				string strAppPath = txtAppFolder.Text;
				// The app name is the last folder of the app path, e.g. "C:\apps\minanalyzer"
				// gives "minanalyzer". A trailing backslash gives an empty name.
				string strAppName = Path.GetFileName(txtAppFolder.Text);
				string strSeqFileName = txtSequenceFile.Text;

				string strInputBuf = txtInputBuffer.Text;	// text to analyze
				string strInFileName = txtInputFile.Text;
				string strOutFileName = txtOutputFile.Text;
				string strOutPath = txtOutFolder.Text;

				string parserQuerySpec = "Test datum, a way to feed info to an analyzer.";

				UInt64 buffsize = 1024 * 8;		// size of the analyzer output buffer

				bool bBufferInput = radioBufferInput.Checked;
				
				#endregion Snatch relevant editbox data for eventual api calls

			
				VTRun vtns = null;
				NLP nlp = null;
				CG cg = null;
				
				#region Build analyzer in API
				try
				{
					// ==================================================
					// Setup VTRun object
					// ==================================================
					vtns = new VTRun( strLogFile, strRBFspecPath, bSilent);
					if( vtns.IsNull )
						throw new Exception( "Null VTRun object" );

					txtInfo.Text = vtns.ApiSummary;
					// Repaints so the API summary is visible while the analyzer is built.
					Update();
					
					// ==================================================
					// Setup NLP object, make and compile analyzer+KB.
					// ==================================================
					nlp = vtns.MakeNLP( strAppPath, strAppName, bDevelop, bSilent, bCompiled );
					cg = vtns.MakeCG( strAppPath, bCompiled, nlp );

					if( nlp.IsNull || cg.IsNull )
						throw new Exception( "Null NLP or CG object." );

					// Access ontology root for passes
					Concept croot = cg.FindConceptRoot();
					if (croot.IsNull)
						throw new Exception( "No root concept found." );
					
					// Make the analyzer
					if( !nlp.MakeAnalyzer( strSeqFileName, strAppPath, bDevelop, 
						bSilent, strOutPath, bCompile, bCompiled, bFromKB) )
						throw new Exception( "Could not make analyzer." );

					// An existing "gram" concept under the root is reused; a new one is made only
					// when none is found.
					Concept cgram = cg.FindConcept(croot, "gram");	// where to put rules
					if (!cgram.IsAllocated)
						cgram = cg.MakeConcept(croot, "gram");

					// Setup for generation
					RUG.Init(cgram, cg);

					// Generate rules
					using (RUG rug = new RUG(cgram, nlp, strAppPath, cg))
						rug.Generate(false, false);
					
					// ==================================================
					// Run the analyzer with the following call
					// ==================================================

					string strStdOut;	// std out and err are printed output streams from NLPlib process
					string strStdErr;

					// The typed text is passed only in buffer mode; otherwise null is passed. The
					// input file name is passed in both modes.
					nlp.Analyze( ((bBufferInput) ? strInputBuf : null),
						strInFileName,	// input file. 
						strOutFileName,			// output file where static memory structures are dumped, and possibly other stuff written by the analyzer
						strAppPath,		// app folder
						strOutPath,		// where analyzer will write output file
						parserQuerySpec,// query spec. not yet used.
						bLogFiles,		// whether or not to write all kinds of stuff out to log files
						bSilent,		// whether or not to write parse trees out to stdout
						bCompiled,		// sequence file type: true if compiled, false if txt.
						out strStdOut,	// consists of all printed output from NLPlib process
						out strStdErr,	// consists of all printed error output from NLPlib process
						buffsize		// size of buffer to be displayed in window
						);

					// ==================================================
					// Assign output to textboxes
					// ==================================================

					// read in the output file as it appears after the analyzer run
					try 
					{
						// A rooted output file name makes Path.Combine ignore the output folder.
						// Any read failure, such as a missing file, is shown as a placeholder
						// instead of failing the test.
						using (StreamReader file = File.OpenText( Path.Combine(strOutPath,strOutFileName) ))
							txtFileOut.Text = file.ReadToEnd();
					}
					catch
					{
						txtFileOut.Text = "[Error reading file]";
					}

					// assign the output string produced by the analyzer
					txtStreamOut.Text = this.Clean(strStdOut);
					// The error stream from the run is shown in the buffer output box.
					txtBufferOut.Text = this.Clean(strStdErr);

					// the last message to go in dialog
					txtError.Text = "Test completed with no errors";
					
					#endregion Run the analyzer

				}
				catch( Exception e )
				{
					// Every failure in building or running the analyzer ends up here, including
					// the null checks above. The message lists the whole inner-exception chain.
					txtError.Text = BuildMessage( e ); 	// if our api demands that we fail, say so!!!!
				}
				finally
				{
					try
					{
						// Disposal runs in reverse of creation: cg was built from nlp, and nlp
						// from vtns. A failure here is reported separately so it does not hide the
						// test result already in txtError.
						if (cg != null)
							cg.Dispose();
						if (nlp != null)
							nlp.Dispose();
						if (vtns != null)
							vtns.Dispose();
					}
					catch( Exception exDispose )
					{
						MessageBox.Show( "Exception while disposing objects!!  " + exDispose.Message );
					}
				}
			}
			catch( Exception ex )
			{
				// Only reached for errors outside the analyzer block, such as clearing or reading
				// the controls.
				MessageBox.Show( "Program exception: " + ex.Message  );
			}
			finally
			{
				// Pour output from console the msgs we set as output streams arg in the api call
				stdOut.Flush();
				stdErr.Flush();
				txtStandardOut.Text = stdOut.ToString();
				txtStandardErr.Text = stdErr.ToString();

				// Restore the original console streams
				StreamWriter stdout = new StreamWriter(Console.OpenStandardOutput());
				stdout.AutoFlush = true;
				Console.SetOut(stdout);
				StreamWriter stderr = new StreamWriter(Console.OpenStandardError());
				stderr.AutoFlush = true;
				Console.SetError(stderr);

				this.Cursor = Cursors.Default;
			}

			return;
		}

		/// =========================================================
		/// <summary>
		/// Build message for GUI from Exception(s)
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		/// =========================================================
		private string BuildMessage( Exception e )
		{	
			StringBuilder sb = new StringBuilder();
			// Messages are taken outermost first. Empty ones are skipped, and each kept message is
			// followed by two spaces. If no exception has a message, the result is an empty
			// string.
			while( e != null )
			{	
				if( e.Message != null && e.Message.Length > 0 )
					sb.Append(e.Message + "  ");

				e = e.InnerException;
			}

			return sb.ToString();
		}

		/// =========================================================
		/// <summary>
		/// Cleans up CG text so that \n\r or \r\n display correctly
		/// and cuts the text off at a terminating NULL
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		/// =========================================================
		private string Clean( string source )
		{
			// The order matters: "\n\r" and "\r\n" are replaced before lone "\r" and "\n", so each
			// pair becomes one line break rather than two. The backtick is a placeholder, so a
			// backtick already in the text also becomes a line break. Example: "a\n\rb\nc" becomes
			// "a\r\nb\r\nc".
			source = source.Replace( "\n\r", "`" );
			source = source.Replace( "\r\n", "`" );
			source = source.Replace( "\r", "`" );
			source = source.Replace( "\n", "`" );
			source = source.Replace( "`", "\r\n" );
			// Everything from the first NUL character on is dropped, e.g. "ab\0cd" returns "ab".
			// With no NUL the whole normalized string is returned. A null source throws on
			// Replace.
			for(int i = 0; i < source.Length; i++)
			{
				if (source[i] == 0)
				{
					// Terminating NULL found...stop putting into buffer
					return source.Substring(0, i);
				}
			}
			return source;
		}

		private void btnTest_Click(object sender, System.EventArgs e)
		{
			Test();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnBrowseInputFile_Click(object sender, System.EventArgs e)
		{
			 txtInputFile.Text = BrowseFileOpen( txtInputFile.Text, "Text", "txt", false);
		}

		private void btnBrowseOutputFile_Click(object sender, System.EventArgs e)
		{
			txtOutputFile.Text = BrowseFileSave( txtOutputFile.Text, "Text", "txt", false);
		}

		private void btnBrowseLog_Click(object sender, System.EventArgs e)
		{
			txtLogFile.Text = BrowseFileSave( txtLogFile.Text, "Log", "log", false);
		}

		private void btnBrowseSequence_Click(object sender, System.EventArgs e)
		{
			txtSequenceFile.Text = BrowseFileOpen( txtSequenceFile.Text, "Sequence", "seq", true);
		}

		private void btnBrowseApp_Click(object sender, System.EventArgs e)
		{
			txtAppFolder.Text = BrowseFolder( txtAppFolder.Text );
		}

		private void btnBrowseOutput_Click(object sender, System.EventArgs e)
		{
			txtOutFolder.Text = BrowseFolder( txtOutFolder.Text );
		}

		private void btnBrowseRBFspec_Click(object sender, System.EventArgs e)
		{
			txtRBFspecFolder.Text = BrowseFolder( txtRBFspecFolder.Text );
		}

		private void FormMain_Load(object sender, System.EventArgs e)
		{
			InitControls();
		}

		private void radioFileInput_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		private void radioBufferInput_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

	}  // end of FormMain class def

	/// ***********************************************************************************
	/// <summary>
	/// Folder browser dialog built on the Windows Forms folder browser
	/// </summary>
	/// ***********************************************************************************
	public class OpenFolderDialog : FolderNameEditor 
	{
		FolderBrowserDialog fb = new FolderBrowserDialog();
		string _Description = "Choose Folder";
		string _ReturnPath = null;

		public OpenFolderDialog( string description, string folder )
		{
			_Description = description;
			// The folder only seeds ReturnPath. The dialog itself always opens at My Computer.
			_ReturnPath = folder;
		}

		public string Description
		{	get	{ return _Description; }
			set { _Description = value; }
		}

		public string ReturnPath
		{	get { return _ReturnPath; }
		}

		public DialogResult ShowDialog()
		{
			fb.Description = _Description;
			fb.RootFolder = Environment.SpecialFolder.MyComputer;			// so user knows where to select ( this is optional )

			DialogResult result  = fb.ShowDialog();

			if(result == DialogResult.OK)
			{
				_ReturnPath = fb.SelectedPath;
			}
			else 
				_ReturnPath = null;

			return result;
		}
	}
}
