/*
 * Batch-converts drawing files from one folder into .rpcd files in another, using the host
 * application's Documents.Open and SaveAs. ExecButton_Click checks both folders, gathers the paths
 * for each ticked format with SearchFile, totals them, shows a ProgressBarForm owned by this
 * window, then runs ReadWriteFile on each format's list in a fixed order. The loop runs on the UI
 * thread and calls DoEvents, so the progress window repaints and its Stop button can set
 * stopRequest, which ReadWriteFile checks before each file and before each save. The converting
 * flag blocks closing this window and tells the finally block whether there is a progress window
 * to close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using RootPro.RootProCAD;

namespace RCAddInConvertToRpcdCS
{
	/// <summary>
	/// アドイン用ウィンドウ動作クラス
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private RootPro.RootProCAD.Application app;
		private ProgressBarForm progressBarForm;	// 進行状況表示ウィンドウ
		/// <summary>
		/// Sum of the lengths of every gathered list; it becomes the progress bar's Maximum and the
		/// denominator shown in the counter.
		/// </summary>
		private	int	readFilesCount;	// 読み込むファイルの総数
		private	bool converting;	// 処理中はTrue
		/// <summary>
		/// Public so that ProgressBarForm can set it; it is cleared again at the end of each run.
		/// </summary>
		public	bool stopRequest;	// 中断要求
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button ExecButton;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.TextBox ReadFilesFolderTextBox;
		private System.Windows.Forms.TextBox WriteFilesFolderTextBox;
		private System.Windows.Forms.FolderBrowserDialog ReadFolderBrowserDlg;
		private System.Windows.Forms.FolderBrowserDialog WriteFolderBrowserDlg;
		private System.Windows.Forms.Button ReadFolderBrowserDlgButton;
		private System.Windows.Forms.Button WriteFolderBrowserDlgButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox P21CheckBox;
		private System.Windows.Forms.CheckBox SfcCheckBox;
		private System.Windows.Forms.CheckBox JwwCheckBox;
		private System.Windows.Forms.CheckBox JwcCheckBox;
		private System.Windows.Forms.CheckBox DwgCheckBox;
		private System.Windows.Forms.CheckBox DxfCheckBox;
		private System.Windows.Forms.CheckBox DjcCheckBox;
		private System.Windows.Forms.CheckBox SaveCheckBox;
		private System.Windows.Forms.CheckBox CloseCheckBox;
		private System.Windows.Forms.CheckBox OverWriteCheckBox;
		private System.Windows.Forms.TextBox LogTextBox;
		private System.Windows.Forms.Label label3;

		public Form1(RootPro.RootProCAD.Application app)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			this.app = app;
			ReadFilesFolderTextBox.Text = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		}

		// ダイアログボックスのファイルの存在する場所の終了を呼び出します。
		private void ReadFolderBrowserDlgButton_Click(object sender, System.EventArgs e)
		{
			// ユーザーが直前に選択したフォルダ
			string	FolderPath = ReadFilesFolderTextBox.Text;

			if(FolderPath == "")
			{
				// ユーザーが直前に選択したフォルダがなければ [マイ ドキュメント] フォルダを
				// ダイアログボックスに表示
				FolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}

			// ダイアログボックスのルートフォルダを指定
			this.ReadFolderBrowserDlg.SelectedPath = FolderPath;

			// [新しいフォルダ]ボタンを表示しない
			this.ReadFolderBrowserDlg.ShowNewFolderButton = false;

			if(System.Windows.Forms.DialogResult.OK == this.ReadFolderBrowserDlg.ShowDialog())
			{
				this.ReadFilesFolderTextBox.Text = this.ReadFolderBrowserDlg.SelectedPath;
			}
		}

		// ダイアログボックスのファイルを保存する場所の終了を呼び出します。
		private void WriteFolderBrowserDlgButton_Click(object sender, System.EventArgs e)
		{
			// ユーザーが直前に選択したフォルダ
			string	FolderPath = WriteFilesFolderTextBox.Text;

			if(FolderPath == "")
			{
				// ユーザーが直前に選択したフォルダがなければ [マイ ドキュメント] フォルダを
				// ダイアログボックスに表示
				FolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}

			// ダイアログボックスのルートフォルダを指定
			this.WriteFolderBrowserDlg.SelectedPath = FolderPath;

			if(System.Windows.Forms.DialogResult.OK == this.WriteFolderBrowserDlg.ShowDialog())
			{
				this.WriteFilesFolderTextBox.Text = this.WriteFolderBrowserDlg.SelectedPath;
			}
		}

		// 読み込みと変換
		private void ExecButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				LogTextBox.Clear();
				if(!Directory.Exists(ReadFilesFolderTextBox.Text))
				{
					MessageBox.Show("読み込むファイルのある場所の指定が正しくありません。", "RootPro CAD API");
					LogTextBox.AppendText("エラー");
				}
				else
				{
					string	writeFilesFolder = WriteFilesFolderTextBox.Text;
					// The output folder is checked only when saving is on; with saving off, the
					// run opens files without writing anything.
					if(SaveCheckBox.Checked && !Directory.Exists(writeFilesFolder))
					{
						MessageBox.Show("ファイルを保存する場所の指定が正しくありません。", "RootPro CAD API");
						LogTextBox.AppendText("エラー");
					}
					else
					{
						converting = true;
						// Disabling this window keeps its buttons from starting a second run while
						// DoEvents pumps messages during the loop.
						this.Enabled = false;

						// A list stays null when its format is unticked, which the counting and
						// processing steps below test for.
						string[]	filePaths_djc = null;
						string[]	filePaths_dxf = null;
						string[]	filePaths_dwg = null;
						string[]	filePaths_jwc = null;
						string[]	filePaths_jww = null;
						string[]	filePaths_sfc = null;
						string[]	filePaths_p21 = null;
						if(DjcCheckBox.Checked)
						{
							filePaths_djc = SearchFile("DJC");
						}
						if(DxfCheckBox.Checked)
						{
							filePaths_dxf = SearchFile("DXF");
						}
						if(DwgCheckBox.Checked)
						{
							filePaths_dwg = SearchFile("DWG");
						}
						if(JwcCheckBox.Checked)
						{
							filePaths_jwc = SearchFile("JWC");
						}
						if(JwwCheckBox.Checked)
						{
							filePaths_jww = SearchFile("JWW");
						}
						if(SfcCheckBox.Checked)
						{
							filePaths_sfc = SearchFile("SFC");
						}
						if(P21CheckBox.Checked)
						{
							filePaths_p21 = SearchFile("P21");
						}
						// Example: 3 DXF files and 2 JWW files, both ticked, give 5. If nothing is
						// found the total is 0, every list is empty, ReadWriteFile returns true at
						// once and the log reports completion.
						readFilesCount = 0;
						if(filePaths_djc != null)
						{
							readFilesCount += filePaths_djc.Length;
						}
						if(filePaths_dxf != null)
						{
							readFilesCount += filePaths_dxf.Length;
						}
						if(filePaths_dwg != null)
						{
							readFilesCount += filePaths_dwg.Length;
						}
						if(filePaths_jwc != null)
						{
							readFilesCount += filePaths_jwc.Length;
						}
						if(filePaths_jww != null)
						{
							readFilesCount += filePaths_jww.Length;
						}
						if(filePaths_sfc != null)
						{
							readFilesCount += filePaths_sfc.Length;
						}
						if(filePaths_p21 != null)
						{
							readFilesCount += filePaths_p21.Length;
						}

						// アドイン用ウィンドウ上で行えないと進行状況表示ウィンドウに表示されないため
						// 進行状況表示ウィンドウを別に呼び出す

						progressBarForm = new ProgressBarForm(this);
						progressBarForm.progressBar1.Value = 0;
						progressBarForm.progressBar1.Maximum = readFilesCount;
						progressBarForm.progressBar1.Step = 1;
						progressBarForm.counterLabel.Text = "";
						progressBarForm.counterLabel.Visible = true;
						progressBarForm.msgLabel.Text = "";
						progressBarForm.msgLabel.Visible = true;
						progressBarForm.Show(this); // アドイン用ウィンドウをprogressBarFormのオーナーにする

						// Short-circuit evaluation keeps the formats in this order and skips every
						// later list once ReadWriteFile returns false; for example, a stop during
						// the DXF list leaves the DWG, JWC, JWW, SFC and P21 lists untouched.
						if(filePaths_djc != null && !ReadWriteFile(filePaths_djc)
							|| filePaths_dxf != null && !ReadWriteFile(filePaths_dxf)
							|| filePaths_dwg != null && !ReadWriteFile(filePaths_dwg)
							|| filePaths_jwc != null && !ReadWriteFile(filePaths_jwc)
							|| filePaths_jww != null && !ReadWriteFile(filePaths_jww)
							|| filePaths_sfc != null && !ReadWriteFile(filePaths_sfc)
							|| filePaths_p21 != null && !ReadWriteFile(filePaths_p21))
						{
							// 中断
							LogTextBox.AppendText("途中で処理が中断されました。");
						}
						else
						{
							// 完了
							LogTextBox.AppendText("完了しました。");
						}
					}
				}
			}
			finally
			{
				// Reached on error and success paths, and when an open or save throws; the progress
				// window exists only when converting was set.
				this.Enabled = true;
				if(converting)
				{
					progressBarForm.Close();
				}
				converting = false;
				// Resetting stopRequest lets the next run start normally even if Stop was pressed
				// during this one.
				stopRequest = false;
			}
		}

		// 読み込む図面ファイルの絶対パスを探す
		private String[] SearchFile(String ext)
		{
			String	key = "*.";
			key += ext;
			// Searches only the chosen folder, not its subfolders; ext is appended to "*.", so
			// "DXF" gives the pattern "*.DXF".
			return Directory.GetFiles(ReadFilesFolderTextBox.Text, key);
		}

		// RootPro CAD図面ライブラリの関数を使用して図面を読みこみ「RootPro CAD」図面ファイルにして保存する（ここで全体の処理を行います）
		private bool ReadWriteFile(String[] filePaths)
		{
			// Returns false only when stopRequest is seen, and true after the whole list or an
			// empty one.
			int	n = filePaths.Length;
			if(n > 0)
			{
				for (int i = 0; i < n; i++)
				{
					// Checked before each file is opened, so a stop takes effect between files,
					// not while a file is opening.
					if(stopRequest)
					{
						// 中断
						return false;
					}
					string	filePath = filePaths[i];
					int length = filePath.Length;
					int dot = filePath.LastIndexOf(".");
					string extName = filePath.Substring(dot + 1);
					int extLength = extName.Length;
					// Everything after the last directory separator is the file name; if there is
					// no separator, LastIndexOf gives -1 and strt becomes 0.
					int strt = filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1; // 最後の区切り文字の次の文字
					// Strips the folder and the dot plus extension. For C:\in\plan.dxf the length
					// is 14, dot is 10, extName is dxf and strt is 6, so Substring(6, 14 - 6 - 4)
					// gives plan.
					string fileStemName = filePath.Substring(strt, length - strt - (1 + extLength));
					// Shows the bar's value before this file's step, so with 5 files the first one
					// reads 0/5.
					progressBarForm.counterLabel.Text = progressBarForm.progressBar1.Value.ToString() + "/" + readFilesCount.ToString();
					String	msg = "読み込み:" + fileStemName + "." + extName;
					progressBarForm.msgLabel.Text = msg;

					LogTextBox.AppendText(msg + Environment.NewLine);

					// アドイン用ウィンドウの表示画面を更新する
					System.Windows.Forms.Application.DoEvents();
					// Blocks the UI thread until the host has opened the file; a null result skips
					// saving but still advances the bar.
					RootPro.RootProCAD.Document doc = app.Documents.Open(filePath);
					if(doc != null)
					{
						if(SaveCheckBox.Checked)
						{
							// A stop seen here returns after the file is opened but before it is
							// saved, leaving this document open.
							if(stopRequest)
							{
								// 中断
								return false;
							}
							string	writeFilePath = WriteFilesFolderTextBox.Text;
							// Adds a separator only when the output folder does not already end
							// with one, so "C:\out" and "C:\out\" give the same path.
							if(writeFilePath.LastIndexOf(Path.DirectorySeparatorChar) != writeFilePath.Length - 1)
							{
								writeFilePath += Path.DirectorySeparatorChar;
							}
							// The output name is the input stem plus .rpcd, so plan.dxf and
							// plan.jww in one folder both map to plan.rpcd; whether the second is
							// written depends on OverWriteCheckBox.
							writeFilePath += fileStemName + ".rpcd";
							msg = "保存:" + fileStemName + ".rpcd";
							progressBarForm.msgLabel.Text = msg;

							LogTextBox.AppendText(msg + Environment.NewLine);
							System.Windows.Forms.Application.DoEvents();

							bool fileExists = System.IO.File.Exists(writeFilePath);
							bool saved = false;
							// When the target exists and overwriting is off, nothing is saved and
							// the document is not closed, even with CloseCheckBox ticked.
							if(!fileExists)
							{
								doc.SaveAs(writeFilePath);
								saved = true;
							}
							else if(OverWriteCheckBox.Checked)
							{
								doc.SaveAs(writeFilePath);
								saved = true;
							}
							if(saved && CloseCheckBox.Checked)
							{
								doc.Close();
							}
						}
					}
					// Stepped once per path whether the file opened, was saved or was skipped, so
					// the bar reaches Maximum when every list runs to its end.
					progressBarForm.progressBar1.PerformStep();
				}
			}
			return true;
		}

		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// 処理中は閉じる「x」ボタンは無効
			if(converting)
			{
				// Covers every way of closing, including the Close button's Cancel result, while a
				// run is in progress.
				e.Cancel = true;
			}
		}

		private void SaveCheckBox_CheckStateChanged(object sender, System.EventArgs e)
		{
			// The output folder, overwrite and close options matter only when saving, so they
			// follow this box; it starts ticked, so they start enabled.
			bool	saveChecked = SaveCheckBox.Checked;
			WriteFilesFolderTextBox.Enabled		= saveChecked;
			WriteFolderBrowserDlgButton.Enabled	= saveChecked;
			OverWriteCheckBox.Enabled			= saveChecked;
			CloseCheckBox.Enabled				= saveChecked;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.ExecButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.ReadFilesFolderTextBox = new System.Windows.Forms.TextBox();
			this.WriteFilesFolderTextBox = new System.Windows.Forms.TextBox();
			this.ReadFolderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.WriteFolderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.ReadFolderBrowserDlgButton = new System.Windows.Forms.Button();
			this.WriteFolderBrowserDlgButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.P21CheckBox = new System.Windows.Forms.CheckBox();
			this.SfcCheckBox = new System.Windows.Forms.CheckBox();
			this.JwwCheckBox = new System.Windows.Forms.CheckBox();
			this.JwcCheckBox = new System.Windows.Forms.CheckBox();
			this.DwgCheckBox = new System.Windows.Forms.CheckBox();
			this.DxfCheckBox = new System.Windows.Forms.CheckBox();
			this.DjcCheckBox = new System.Windows.Forms.CheckBox();
			this.SaveCheckBox = new System.Windows.Forms.CheckBox();
			this.CloseCheckBox = new System.Windows.Forms.CheckBox();
			this.OverWriteCheckBox = new System.Windows.Forms.CheckBox();
			this.LogTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ExecButton
			// 
			this.ExecButton.Location = new System.Drawing.Point(330, 424);
			this.ExecButton.Name = "ExecButton";
			this.ExecButton.Size = new System.Drawing.Size(75, 23);
			this.ExecButton.TabIndex = 12;
			this.ExecButton.Text = "実行";
			this.ExecButton.UseVisualStyleBackColor = true;
			this.ExecButton.Click += new System.EventHandler(this.ExecButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Location = new System.Drawing.Point(411, 424);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 13;
			this.CloseButton.Text = "閉じる";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// ReadFilesFolderTextBox
			// 
			this.ReadFilesFolderTextBox.Location = new System.Drawing.Point(24, 83);
			this.ReadFilesFolderTextBox.Name = "ReadFilesFolderTextBox";
			this.ReadFilesFolderTextBox.Size = new System.Drawing.Size(418, 19);
			this.ReadFilesFolderTextBox.TabIndex = 2;
			// 
			// WriteFilesFolderTextBox
			// 
			this.WriteFilesFolderTextBox.Location = new System.Drawing.Point(23, 164);
			this.WriteFilesFolderTextBox.Name = "WriteFilesFolderTextBox";
			this.WriteFilesFolderTextBox.Size = new System.Drawing.Size(419, 19);
			this.WriteFilesFolderTextBox.TabIndex = 6;
			// 
			// ReadFolderBrowserDlgButton
			// 
			this.ReadFolderBrowserDlgButton.Location = new System.Drawing.Point(448, 81);
			this.ReadFolderBrowserDlgButton.Name = "ReadFolderBrowserDlgButton";
			this.ReadFolderBrowserDlgButton.Size = new System.Drawing.Size(30, 23);
			this.ReadFolderBrowserDlgButton.TabIndex = 3;
			this.ReadFolderBrowserDlgButton.Text = "...";
			this.ReadFolderBrowserDlgButton.UseVisualStyleBackColor = true;
			this.ReadFolderBrowserDlgButton.Click += new System.EventHandler(this.ReadFolderBrowserDlgButton_Click);
			// 
			// WriteFolderBrowserDlgButton
			// 
			this.WriteFolderBrowserDlgButton.Location = new System.Drawing.Point(448, 162);
			this.WriteFolderBrowserDlgButton.Name = "WriteFolderBrowserDlgButton";
			this.WriteFolderBrowserDlgButton.Size = new System.Drawing.Size(30, 23);
			this.WriteFolderBrowserDlgButton.TabIndex = 7;
			this.WriteFolderBrowserDlgButton.Text = "...";
			this.WriteFolderBrowserDlgButton.UseVisualStyleBackColor = true;
			this.WriteFolderBrowserDlgButton.Click += new System.EventHandler(this.WriteFolderBrowserDlgButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(137, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "読み込むファイルのある場所";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(23, 145);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(115, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "ファイルを保存する場所";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.P21CheckBox);
			this.groupBox1.Controls.Add(this.SfcCheckBox);
			this.groupBox1.Controls.Add(this.JwwCheckBox);
			this.groupBox1.Controls.Add(this.JwcCheckBox);
			this.groupBox1.Controls.Add(this.DwgCheckBox);
			this.groupBox1.Controls.Add(this.DxfCheckBox);
			this.groupBox1.Controls.Add(this.DjcCheckBox);
			this.groupBox1.Location = new System.Drawing.Point(12, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(480, 45);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "読み込むファイル形式";
			// 
			// P21CheckBox
			// 
			this.P21CheckBox.AutoSize = true;
			this.P21CheckBox.Checked = true;
			this.P21CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.P21CheckBox.Location = new System.Drawing.Point(412, 18);
			this.P21CheckBox.Name = "P21CheckBox";
			this.P21CheckBox.Size = new System.Drawing.Size(43, 16);
			this.P21CheckBox.TabIndex = 6;
			this.P21CheckBox.Text = "P21";
			this.P21CheckBox.UseVisualStyleBackColor = true;
			// 
			// SfcCheckBox
			// 
			this.SfcCheckBox.AutoSize = true;
			this.SfcCheckBox.Checked = true;
			this.SfcCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SfcCheckBox.Location = new System.Drawing.Point(347, 18);
			this.SfcCheckBox.Name = "SfcCheckBox";
			this.SfcCheckBox.Size = new System.Drawing.Size(46, 16);
			this.SfcCheckBox.TabIndex = 5;
			this.SfcCheckBox.Text = "SFC";
			this.SfcCheckBox.UseVisualStyleBackColor = true;
			// 
			// JwwCheckBox
			// 
			this.JwwCheckBox.AutoSize = true;
			this.JwwCheckBox.Checked = true;
			this.JwwCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.JwwCheckBox.Location = new System.Drawing.Point(279, 18);
			this.JwwCheckBox.Name = "JwwCheckBox";
			this.JwwCheckBox.Size = new System.Drawing.Size(49, 16);
			this.JwwCheckBox.TabIndex = 4;
			this.JwwCheckBox.Text = "JWW";
			this.JwwCheckBox.UseVisualStyleBackColor = true;
			// 
			// JwcCheckBox
			// 
			this.JwcCheckBox.AutoSize = true;
			this.JwcCheckBox.Checked = true;
			this.JwcCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.JwcCheckBox.Location = new System.Drawing.Point(212, 18);
			this.JwcCheckBox.Name = "JwcCheckBox";
			this.JwcCheckBox.Size = new System.Drawing.Size(48, 16);
			this.JwcCheckBox.TabIndex = 3;
			this.JwcCheckBox.Text = "JWC";
			this.JwcCheckBox.UseVisualStyleBackColor = true;
			// 
			// DwgCheckBox
			// 
			this.DwgCheckBox.AutoSize = true;
			this.DwgCheckBox.Checked = true;
			this.DwgCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DwgCheckBox.Location = new System.Drawing.Point(144, 18);
			this.DwgCheckBox.Name = "DwgCheckBox";
			this.DwgCheckBox.Size = new System.Drawing.Size(49, 16);
			this.DwgCheckBox.TabIndex = 2;
			this.DwgCheckBox.Text = "DWG";
			this.DwgCheckBox.UseVisualStyleBackColor = true;
			// 
			// DxfCheckBox
			// 
			this.DxfCheckBox.AutoSize = true;
			this.DxfCheckBox.Checked = true;
			this.DxfCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DxfCheckBox.Location = new System.Drawing.Point(79, 18);
			this.DxfCheckBox.Name = "DxfCheckBox";
			this.DxfCheckBox.Size = new System.Drawing.Size(46, 16);
			this.DxfCheckBox.TabIndex = 1;
			this.DxfCheckBox.Text = "DXF";
			this.DxfCheckBox.UseVisualStyleBackColor = true;
			// 
			// DjcCheckBox
			// 
			this.DjcCheckBox.AutoSize = true;
			this.DjcCheckBox.Checked = true;
			this.DjcCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DjcCheckBox.Location = new System.Drawing.Point(13, 18);
			this.DjcCheckBox.Name = "DjcCheckBox";
			this.DjcCheckBox.Size = new System.Drawing.Size(47, 16);
			this.DjcCheckBox.TabIndex = 0;
			this.DjcCheckBox.Text = "DJC";
			this.DjcCheckBox.UseVisualStyleBackColor = true;
			// 
			// SaveCheckBox
			// 
			this.SaveCheckBox.AutoSize = true;
			this.SaveCheckBox.Checked = true;
			this.SaveCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SaveCheckBox.Location = new System.Drawing.Point(25, 122);
			this.SaveCheckBox.Name = "SaveCheckBox";
			this.SaveCheckBox.Size = new System.Drawing.Size(312, 16);
			this.SaveCheckBox.TabIndex = 4;
			this.SaveCheckBox.Text = "読み込んだら「RootPro CAD」ファイル(Rpcd)形式で保存する";
			this.SaveCheckBox.UseVisualStyleBackColor = true;
			this.SaveCheckBox.CheckStateChanged += new System.EventHandler(this.SaveCheckBox_CheckStateChanged);
			// 
			// CloseCheckBox
			// 
			this.CloseCheckBox.AutoSize = true;
			this.CloseCheckBox.Checked = true;
			this.CloseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CloseCheckBox.Location = new System.Drawing.Point(183, 197);
			this.CloseCheckBox.Name = "CloseCheckBox";
			this.CloseCheckBox.Size = new System.Drawing.Size(104, 16);
			this.CloseCheckBox.TabIndex = 9;
			this.CloseCheckBox.Text = "保存したら閉じる";
			this.CloseCheckBox.UseVisualStyleBackColor = true;
			// 
			// OverWriteCheckBox
			// 
			this.OverWriteCheckBox.AutoSize = true;
			this.OverWriteCheckBox.Location = new System.Drawing.Point(25, 197);
			this.OverWriteCheckBox.Name = "OverWriteCheckBox";
			this.OverWriteCheckBox.Size = new System.Drawing.Size(144, 16);
			this.OverWriteCheckBox.TabIndex = 8;
			this.OverWriteCheckBox.Text = "同名ファイルは上書きする";
			this.OverWriteCheckBox.UseVisualStyleBackColor = true;
			// 
			// LogTextBox
			// 
			this.LogTextBox.Location = new System.Drawing.Point(22, 244);
			this.LogTextBox.Multiline = true;
			this.LogTextBox.Name = "LogTextBox";
			this.LogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.LogTextBox.Size = new System.Drawing.Size(456, 168);
			this.LogTextBox.TabIndex = 11;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(23, 226);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 10;
			this.label3.Text = "ログ：";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(504, 459);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.LogTextBox);
			this.Controls.Add(this.OverWriteCheckBox);
			this.Controls.Add(this.CloseCheckBox);
			this.Controls.Add(this.SaveCheckBox);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.WriteFolderBrowserDlgButton);
			this.Controls.Add(this.ReadFolderBrowserDlgButton);
			this.Controls.Add(this.WriteFilesFolderTextBox);
			this.Controls.Add(this.ReadFilesFolderTextBox);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.ExecButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "他の CAD の図面ファイルを一括して「RootPro CAD」の図面ファイルにする";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
