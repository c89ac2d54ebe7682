namespace VisualText
{
	public partial class FormMain
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkSilent = new System.Windows.Forms.CheckBox();
			this.chkDevelop = new System.Windows.Forms.CheckBox();
			this.chkCompile = new System.Windows.Forms.CheckBox();
			this.chkCompiled = new System.Windows.Forms.CheckBox();
			this.chkLogFiles = new System.Windows.Forms.CheckBox();
			this.chkFromKB = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnTest = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtInputFile = new System.Windows.Forms.TextBox();
			this.btnBrowseInputFile = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txtOutputFile = new System.Windows.Forms.TextBox();
			this.btnBrowseOutputFile = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtLogFile = new System.Windows.Forms.TextBox();
			this.btnBrowseLog = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtSequenceFile = new System.Windows.Forms.TextBox();
			this.btnBrowseSequence = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.txtAppFolder = new System.Windows.Forms.TextBox();
			this.btnBrowseApp = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.txtOutFolder = new System.Windows.Forms.TextBox();
			this.btnBrowseOutput = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.txtRBFspecFolder = new System.Windows.Forms.TextBox();
			this.btnBrowseRBFspec = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.radioFileInput = new System.Windows.Forms.RadioButton();
			this.radioBufferInput = new System.Windows.Forms.RadioButton();
			this.txtInputBuffer = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtError = new System.Windows.Forms.TextBox();
			this.tabOutput = new System.Windows.Forms.TabControl();
			this.tabOutFile = new System.Windows.Forms.TabPage();
			this.txtFileOut = new System.Windows.Forms.TextBox();
			this.tabStream = new System.Windows.Forms.TabPage();
			this.txtStreamOut = new System.Windows.Forms.TextBox();
			this.tabBuffer = new System.Windows.Forms.TabPage();
			this.txtBufferOut = new System.Windows.Forms.TextBox();
			this.tabStdOut = new System.Windows.Forms.TabPage();
			this.txtStandardOut = new System.Windows.Forms.TextBox();
			this.tabStdErr = new System.Windows.Forms.TabPage();
			this.txtStandardErr = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabOutput.SuspendLayout();
			this.tabOutFile.SuspendLayout();
			this.tabStream.SuspendLayout();
			this.tabBuffer.SuspendLayout();
			this.tabStdOut.SuspendLayout();
			this.tabStdErr.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkSilent);
			this.groupBox1.Controls.Add(this.chkDevelop);
			this.groupBox1.Controls.Add(this.chkCompile);
			this.groupBox1.Controls.Add(this.chkCompiled);
			this.groupBox1.Controls.Add(this.chkLogFiles);
			this.groupBox1.Controls.Add(this.chkFromKB);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(150, 180);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "Options";
			// 
			// chkSilent
			// 
			this.chkSilent.Location = new System.Drawing.Point(12, 20);
			this.chkSilent.Name = "chkSilent";
			this.chkSilent.Size = new System.Drawing.Size(130, 20);
			this.chkSilent.TabIndex = 0;
			this.chkSilent.Text = "Silent";
			// 
			// chkDevelop
			// 
			this.chkDevelop.Location = new System.Drawing.Point(12, 45);
			this.chkDevelop.Name = "chkDevelop";
			this.chkDevelop.Size = new System.Drawing.Size(130, 20);
			this.chkDevelop.TabIndex = 1;
			this.chkDevelop.Text = "Develop";
			// 
			// chkCompile
			// 
			this.chkCompile.Location = new System.Drawing.Point(12, 70);
			this.chkCompile.Name = "chkCompile";
			this.chkCompile.Size = new System.Drawing.Size(130, 20);
			this.chkCompile.TabIndex = 2;
			this.chkCompile.Text = "Compile";
			// 
			// chkCompiled
			// 
			this.chkCompiled.Location = new System.Drawing.Point(12, 95);
			this.chkCompiled.Name = "chkCompiled";
			this.chkCompiled.Size = new System.Drawing.Size(130, 20);
			this.chkCompiled.TabIndex = 3;
			this.chkCompiled.Text = "Compiled";
			// 
			// chkLogFiles
			// 
			this.chkLogFiles.Location = new System.Drawing.Point(12, 120);
			this.chkLogFiles.Name = "chkLogFiles";
			this.chkLogFiles.Size = new System.Drawing.Size(130, 20);
			this.chkLogFiles.TabIndex = 4;
			this.chkLogFiles.Text = "Log files";
			// 
			// chkFromKB
			// 
			this.chkFromKB.Location = new System.Drawing.Point(12, 145);
			this.chkFromKB.Name = "chkFromKB";
			this.chkFromKB.Size = new System.Drawing.Size(130, 20);
			this.chkFromKB.TabIndex = 5;
			this.chkFromKB.Text = "From KB";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(8, 196);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(150, 100);
			this.pictureBox1.TabIndex = 1;
			// 
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(8, 304);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(150, 32);
			this.btnTest.TabIndex = 2;
			this.btnTest.Text = "Test";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(8, 344);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(150, 32);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.txtInputFile);
			this.groupBox2.Controls.Add(this.btnBrowseInputFile);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.txtOutputFile);
			this.groupBox2.Controls.Add(this.btnBrowseOutputFile);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.txtLogFile);
			this.groupBox2.Controls.Add(this.btnBrowseLog);
			this.groupBox2.Location = new System.Drawing.Point(166, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(586, 108);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.Text = "Files";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Input file";
			// 
			// txtInputFile
			// 
			this.txtInputFile.Location = new System.Drawing.Point(105, 20);
			this.txtInputFile.Name = "txtInputFile";
			this.txtInputFile.Size = new System.Drawing.Size(440, 20);
			this.txtInputFile.TabIndex = 1;
			// 
			// btnBrowseInputFile
			// 
			this.btnBrowseInputFile.Location = new System.Drawing.Point(550, 19);
			this.btnBrowseInputFile.Name = "btnBrowseInputFile";
			this.btnBrowseInputFile.Size = new System.Drawing.Size(28, 22);
			this.btnBrowseInputFile.TabIndex = 2;
			this.btnBrowseInputFile.Text = "...";
			this.btnBrowseInputFile.Click += new System.EventHandler(this.btnBrowseInputFile_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "Output file";
			// 
			// txtOutputFile
			// 
			this.txtOutputFile.Location = new System.Drawing.Point(105, 47);
			this.txtOutputFile.Name = "txtOutputFile";
			this.txtOutputFile.Size = new System.Drawing.Size(440, 20);
			this.txtOutputFile.TabIndex = 4;
			// 
			// btnBrowseOutputFile
			// 
			this.btnBrowseOutputFile.Location = new System.Drawing.Point(550, 46);
			this.btnBrowseOutputFile.Name = "btnBrowseOutputFile";
			this.btnBrowseOutputFile.Size = new System.Drawing.Size(28, 22);
			this.btnBrowseOutputFile.TabIndex = 5;
			this.btnBrowseOutputFile.Text = "...";
			this.btnBrowseOutputFile.Click += new System.EventHandler(this.btnBrowseOutputFile_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 76);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 20);
			this.label4.TabIndex = 6;
			this.label4.Text = "Log file";
			// 
			// txtLogFile
			// 
			this.txtLogFile.Location = new System.Drawing.Point(105, 74);
			this.txtLogFile.Name = "txtLogFile";
			this.txtLogFile.Size = new System.Drawing.Size(440, 20);
			this.txtLogFile.TabIndex = 7;
			// 
			// btnBrowseLog
			// 
			this.btnBrowseLog.Location = new System.Drawing.Point(550, 73);
			this.btnBrowseLog.Name = "btnBrowseLog";
			this.btnBrowseLog.Size = new System.Drawing.Size(28, 22);
			this.btnBrowseLog.TabIndex = 8;
			this.btnBrowseLog.Text = "...";
			this.btnBrowseLog.Click += new System.EventHandler(this.btnBrowseLog_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.txtSequenceFile);
			this.groupBox3.Controls.Add(this.btnBrowseSequence);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.txtAppFolder);
			this.groupBox3.Controls.Add(this.btnBrowseApp);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.txtOutFolder);
			this.groupBox3.Controls.Add(this.btnBrowseOutput);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.txtRBFspecFolder);
			this.groupBox3.Controls.Add(this.btnBrowseRBFspec);
			this.groupBox3.Location = new System.Drawing.Point(166, 116);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(586, 135);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.Text = "Analyzer";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "Sequence file";
			// 
			// txtSequenceFile
			// 
			this.txtSequenceFile.Location = new System.Drawing.Point(105, 20);
			this.txtSequenceFile.Name = "txtSequenceFile";
			this.txtSequenceFile.Size = new System.Drawing.Size(440, 20);
			this.txtSequenceFile.TabIndex = 1;
			// 
			// btnBrowseSequence
			// 
			this.btnBrowseSequence.Location = new System.Drawing.Point(550, 19);
			this.btnBrowseSequence.Name = "btnBrowseSequence";
			this.btnBrowseSequence.Size = new System.Drawing.Size(28, 22);
			this.btnBrowseSequence.TabIndex = 2;
			this.btnBrowseSequence.Text = "...";
			this.btnBrowseSequence.Click += new System.EventHandler(this.btnBrowseSequence_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 49);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 20);
			this.label6.TabIndex = 3;
			this.label6.Text = "App folder";
			// 
			// txtAppFolder
			// 
			this.txtAppFolder.Location = new System.Drawing.Point(105, 47);
			this.txtAppFolder.Name = "txtAppFolder";
			this.txtAppFolder.Size = new System.Drawing.Size(440, 20);
			this.txtAppFolder.TabIndex = 4;
			// 
			// btnBrowseApp
			// 
			this.btnBrowseApp.Location = new System.Drawing.Point(550, 46);
			this.btnBrowseApp.Name = "btnBrowseApp";
			this.btnBrowseApp.Size = new System.Drawing.Size(28, 22);
			this.btnBrowseApp.TabIndex = 5;
			this.btnBrowseApp.Text = "...";
			this.btnBrowseApp.Click += new System.EventHandler(this.btnBrowseApp_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 76);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(90, 20);
			this.label7.TabIndex = 6;
			this.label7.Text = "Output folder";
			// 
			// txtOutFolder
			// 
			this.txtOutFolder.Location = new System.Drawing.Point(105, 74);
			this.txtOutFolder.Name = "txtOutFolder";
			this.txtOutFolder.Size = new System.Drawing.Size(440, 20);
			this.txtOutFolder.TabIndex = 7;
			// 
			// btnBrowseOutput
			// 
			this.btnBrowseOutput.Location = new System.Drawing.Point(550, 73);
			this.btnBrowseOutput.Name = "btnBrowseOutput";
			this.btnBrowseOutput.Size = new System.Drawing.Size(28, 22);
			this.btnBrowseOutput.TabIndex = 8;
			this.btnBrowseOutput.Text = "...";
			this.btnBrowseOutput.Click += new System.EventHandler(this.btnBrowseOutput_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(10, 103);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(90, 20);
			this.label8.TabIndex = 9;
			this.label8.Text = "Spec folder";
			// 
			// txtRBFspecFolder
			// 
			this.txtRBFspecFolder.Location = new System.Drawing.Point(105, 101);
			this.txtRBFspecFolder.Name = "txtRBFspecFolder";
			this.txtRBFspecFolder.Size = new System.Drawing.Size(440, 20);
			this.txtRBFspecFolder.TabIndex = 10;
			// 
			// btnBrowseRBFspec
			// 
			this.btnBrowseRBFspec.Location = new System.Drawing.Point(550, 100);
			this.btnBrowseRBFspec.Name = "btnBrowseRBFspec";
			this.btnBrowseRBFspec.Size = new System.Drawing.Size(28, 22);
			this.btnBrowseRBFspec.TabIndex = 11;
			this.btnBrowseRBFspec.Text = "...";
			this.btnBrowseRBFspec.Click += new System.EventHandler(this.btnBrowseRBFspec_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.radioFileInput);
			this.groupBox5.Controls.Add(this.radioBufferInput);
			this.groupBox5.Controls.Add(this.txtInputBuffer);
			this.groupBox5.Location = new System.Drawing.Point(166, 251);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(586, 80);
			this.groupBox5.TabIndex = 6;
			this.groupBox5.Text = "Input";
			// 
			// radioFileInput
			// 
			this.radioFileInput.Location = new System.Drawing.Point(10, 20);
			this.radioFileInput.Name = "radioFileInput";
			this.radioFileInput.Size = new System.Drawing.Size(90, 20);
			this.radioFileInput.TabIndex = 0;
			this.radioFileInput.Text = "File";
			this.radioFileInput.CheckedChanged += new System.EventHandler(this.radioFileInput_CheckedChanged);
			// 
			// radioBufferInput
			// 
			this.radioBufferInput.Location = new System.Drawing.Point(10, 46);
			this.radioBufferInput.Name = "radioBufferInput";
			this.radioBufferInput.Size = new System.Drawing.Size(90, 20);
			this.radioBufferInput.TabIndex = 1;
			this.radioBufferInput.Text = "Buffer";
			this.radioBufferInput.CheckedChanged += new System.EventHandler(this.radioBufferInput_CheckedChanged);
			// 
			// txtInputBuffer
			// 
			this.txtInputBuffer.Multiline = true;
			this.txtInputBuffer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtInputBuffer.Location = new System.Drawing.Point(105, 20);
			this.txtInputBuffer.Name = "txtInputBuffer";
			this.txtInputBuffer.Size = new System.Drawing.Size(473, 50);
			this.txtInputBuffer.TabIndex = 2;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.txtInfo);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.txtError);
			this.groupBox4.Location = new System.Drawing.Point(166, 335);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(586, 76);
			this.groupBox4.TabIndex = 7;
			this.groupBox4.Text = "Results";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(10, 22);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(90, 20);
			this.label11.TabIndex = 0;
			this.label11.Text = "Info";
			// 
			// txtInfo
			// 
			this.txtInfo.ReadOnly = true;
			this.txtInfo.Location = new System.Drawing.Point(105, 20);
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.Size = new System.Drawing.Size(473, 20);
			this.txtInfo.TabIndex = 1;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(10, 49);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(90, 20);
			this.label12.TabIndex = 2;
			this.label12.Text = "Error";
			// 
			// txtError
			// 
			this.txtError.ReadOnly = true;
			this.txtError.Location = new System.Drawing.Point(105, 47);
			this.txtError.Name = "txtError";
			this.txtError.Size = new System.Drawing.Size(473, 20);
			this.txtError.TabIndex = 3;
			// 
			// tabOutput
			// 
			this.tabOutput.Controls.Add(this.tabOutFile);
			this.tabOutput.Controls.Add(this.tabStream);
			this.tabOutput.Controls.Add(this.tabBuffer);
			this.tabOutput.Controls.Add(this.tabStdOut);
			this.tabOutput.Controls.Add(this.tabStdErr);
			this.tabOutput.Location = new System.Drawing.Point(8, 419);
			this.tabOutput.Name = "tabOutput";
			this.tabOutput.Size = new System.Drawing.Size(744, 233);
			this.tabOutput.TabIndex = 8;
			// 
			// tabOutFile
			// 
			this.tabOutFile.Controls.Add(this.txtFileOut);
			this.tabOutFile.Name = "tabOutFile";
			this.tabOutFile.TabIndex = 0;
			this.tabOutFile.Text = "Output file";
			// 
			// txtFileOut
			// 
			this.txtFileOut.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFileOut.Multiline = true;
			this.txtFileOut.ReadOnly = true;
			this.txtFileOut.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtFileOut.WordWrap = false;
			this.txtFileOut.Name = "txtFileOut";
			this.txtFileOut.TabIndex = 0;
			// 
			// tabStream
			// 
			this.tabStream.Controls.Add(this.txtStreamOut);
			this.tabStream.Name = "tabStream";
			this.tabStream.TabIndex = 1;
			this.tabStream.Text = "Stream";
			// 
			// txtStreamOut
			// 
			this.txtStreamOut.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtStreamOut.Multiline = true;
			this.txtStreamOut.ReadOnly = true;
			this.txtStreamOut.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtStreamOut.WordWrap = false;
			this.txtStreamOut.Name = "txtStreamOut";
			this.txtStreamOut.TabIndex = 0;
			// 
			// tabBuffer
			// 
			this.tabBuffer.Controls.Add(this.txtBufferOut);
			this.tabBuffer.Name = "tabBuffer";
			this.tabBuffer.TabIndex = 2;
			this.tabBuffer.Text = "Buffer";
			// 
			// txtBufferOut
			// 
			this.txtBufferOut.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBufferOut.Multiline = true;
			this.txtBufferOut.ReadOnly = true;
			this.txtBufferOut.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtBufferOut.WordWrap = false;
			this.txtBufferOut.Name = "txtBufferOut";
			this.txtBufferOut.TabIndex = 0;
			// 
			// tabStdOut
			// 
			this.tabStdOut.Controls.Add(this.txtStandardOut);
			this.tabStdOut.Name = "tabStdOut";
			this.tabStdOut.TabIndex = 3;
			this.tabStdOut.Text = "Standard out";
			// 
			// txtStandardOut
			// 
			this.txtStandardOut.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtStandardOut.Multiline = true;
			this.txtStandardOut.ReadOnly = true;
			this.txtStandardOut.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtStandardOut.WordWrap = false;
			this.txtStandardOut.Name = "txtStandardOut";
			this.txtStandardOut.TabIndex = 0;
			// 
			// tabStdErr
			// 
			this.tabStdErr.Controls.Add(this.txtStandardErr);
			this.tabStdErr.Name = "tabStdErr";
			this.tabStdErr.TabIndex = 4;
			this.tabStdErr.Text = "Standard error";
			// 
			// txtStandardErr
			// 
			this.txtStandardErr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtStandardErr.Multiline = true;
			this.txtStandardErr.ReadOnly = true;
			this.txtStandardErr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtStandardErr.WordWrap = false;
			this.txtStandardErr.Name = "txtStandardErr";
			this.txtStandardErr.TabIndex = 0;
			// 
			// FormMain
			// 
			this.ClientSize = new System.Drawing.Size(760, 660);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.tabOutput);
			this.Name = "FormMain";
			this.Text = "Analyzer API Test";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.tabOutput.ResumeLayout(false);
			this.tabOutFile.ResumeLayout(false);
			this.tabStream.ResumeLayout(false);
			this.tabBuffer.ResumeLayout(false);
			this.tabStdOut.ResumeLayout(false);
			this.tabStdErr.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
