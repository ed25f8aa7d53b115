using System.Windows.Forms;

namespace LyricsMaker
{
    partial class appSettings
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.phraseLabel = new System.Windows.Forms.Label();
            this.phraseText = new System.Windows.Forms.TextBox();
            this.voiceLabel = new System.Windows.Forms.Label();
            this.voiceText = new System.Windows.Forms.TextBox();
            this.lineLabel = new System.Windows.Forms.Label();
            this.lineText = new System.Windows.Forms.TextBox();
            this.folderLabel = new System.Windows.Forms.Label();
            this.folderText = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // phraseLabel
            // 
            this.phraseLabel.AutoSize = true;
            this.phraseLabel.Location = new System.Drawing.Point(12, 15);
            this.phraseLabel.Name = "phraseLabel";
            this.phraseLabel.TabIndex = 0;
            this.phraseLabel.Text = "音節";
            // 
            // phraseText
            // 
            this.phraseText.Location = new System.Drawing.Point(47, 12);
            this.phraseText.Name = "phraseText";
            this.phraseText.Size = new System.Drawing.Size(32, 19);
            this.phraseText.TabIndex = 1;
            this.phraseText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // voiceLabel
            // 
            this.voiceLabel.AutoSize = true;
            this.voiceLabel.Location = new System.Drawing.Point(97, 15);
            this.voiceLabel.Name = "voiceLabel";
            this.voiceLabel.TabIndex = 2;
            this.voiceLabel.Text = "音数";
            // 
            // voiceText
            // 
            this.voiceText.Location = new System.Drawing.Point(132, 12);
            this.voiceText.Name = "voiceText";
            this.voiceText.Size = new System.Drawing.Size(32, 19);
            this.voiceText.TabIndex = 3;
            this.voiceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lineLabel
            // 
            this.lineLabel.AutoSize = true;
            this.lineLabel.Location = new System.Drawing.Point(182, 15);
            this.lineLabel.Name = "lineLabel";
            this.lineLabel.TabIndex = 4;
            this.lineLabel.Text = "行数";
            // 
            // lineText
            // 
            this.lineText.Location = new System.Drawing.Point(217, 12);
            this.lineText.Name = "lineText";
            this.lineText.Size = new System.Drawing.Size(32, 19);
            this.lineText.TabIndex = 5;
            this.lineText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // folderLabel
            // 
            this.folderLabel.AutoSize = true;
            this.folderLabel.Location = new System.Drawing.Point(12, 44);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.TabIndex = 6;
            this.folderLabel.Text = "スタイルフォルダ";
            // 
            // folderText
            // 
            this.folderText.Location = new System.Drawing.Point(97, 41);
            this.folderText.Name = "folderText";
            this.folderText.Size = new System.Drawing.Size(255, 19);
            this.folderText.TabIndex = 7;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(196, 72);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 22);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(277, 72);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 22);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // appSettings
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(364, 106);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.folderText);
            this.Controls.Add(this.folderLabel);
            this.Controls.Add(this.lineText);
            this.Controls.Add(this.lineLabel);
            this.Controls.Add(this.voiceText);
            this.Controls.Add(this.voiceLabel);
            this.Controls.Add(this.phraseText);
            this.Controls.Add(this.phraseLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "appSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label phraseLabel;
        private TextBox phraseText;
        private Label voiceLabel;
        private TextBox voiceText;
        private Label lineLabel;
        private TextBox lineText;
        private Label folderLabel;
        private TextBox folderText;
        private Button okButton;
        private Button cancelButton;
    }
}
