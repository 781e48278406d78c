/*
 * Shows progress for a conversion run started by Form1. Form1 writes to the public label and bar
 * fields directly, and this window passes a stop request back through the owner's stopRequest
 * field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace RCAddInConvertToRpcdCS
{
	/// <summary>
	/// 読み込み・変換中表示ウィンドウの動作を記述したクラス
	/// </summary>
	public class ProgressBarForm : System.Windows.Forms.Form
	{
		private	Form1 ownerForm;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button StopButton;
		public	System.Windows.Forms.Label counterLabel;
		public	System.Windows.Forms.ProgressBar progressBar1;
		public	System.Windows.Forms.Label msgLabel;
		private	System.Windows.Forms.Label StopMsglabel;

		public ProgressBarForm(Form1 form1)
		{
			InitializeComponent();
			ownerForm = form1;
		}

		private void StopButton_Click(object sender, System.EventArgs e)
		{
			// Only sets the flag; the run ends at Form1's next check, so meanwhile the button is
			// disabled and the waiting message is shown.
			ownerForm.stopRequest = true;
			StopButton.Enabled = false;
			StopMsglabel.Visible = true;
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
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.counterLabel = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.StopButton = new System.Windows.Forms.Button();
			this.msgLabel = new System.Windows.Forms.Label();
			this.StopMsglabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// counterLabel
			// 
			this.counterLabel.AutoSize = true;
			this.counterLabel.Location = new System.Drawing.Point(370, 24);
			this.counterLabel.Name = "counterLabel";
			this.counterLabel.Size = new System.Drawing.Size(47, 12);
			this.counterLabel.TabIndex = 17;
			this.counterLabel.Text = "001/001";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(23, 21);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(341, 18);
			this.progressBar1.TabIndex = 16;
			// 
			// StopButton
			// 
			this.StopButton.Location = new System.Drawing.Point(175, 93);
			this.StopButton.Name = "StopButton";
			this.StopButton.Size = new System.Drawing.Size(75, 23);
			this.StopButton.TabIndex = 18;
			this.StopButton.Text = "中断";
			this.StopButton.UseVisualStyleBackColor = true;
			this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
			this.StopButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// msgLabel
			// 
			this.msgLabel.AutoSize = true;
			this.msgLabel.Location = new System.Drawing.Point(21, 45);
			this.msgLabel.Name = "msgLabel";
			this.msgLabel.Size = new System.Drawing.Size(386, 12);
			this.msgLabel.TabIndex = 19;
			this.msgLabel.Text = "ここにメッセージを表示します。ここにメッセージを表示します。ここにメッセージを表示";
			// 
			// StopMsglabel
			// 
			this.StopMsglabel.AutoSize = true;
			this.StopMsglabel.Location = new System.Drawing.Point(21, 68);
			this.StopMsglabel.Name = "StopMsglabel";
			this.StopMsglabel.Size = new System.Drawing.Size(267, 12);
			this.StopMsglabel.TabIndex = 20;
			this.StopMsglabel.Text = "中断します。現在の処理が終了するまでお待ちください。";
			this.StopMsglabel.Visible = false;
			// 
			// ProgressBarForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(424, 128);
			this.Controls.Add(this.StopMsglabel);
			this.Controls.Add(this.msgLabel);
			this.Controls.Add(this.StopButton);
			this.Controls.Add(this.counterLabel);
			this.Controls.Add(this.progressBar1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressBarForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "実行中";
			this.CancelButton = this.StopButton;
			this.ControlBox = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
