using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LyricsMaker
{
    partial class mainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LyricsMaker.mainForm));
            this.phraseText = new System.Windows.Forms.TextBox();
            this.lineText = new System.Windows.Forms.TextBox();
            this.kakuButton = new System.Windows.Forms.Button();
            this.kasiText = new System.Windows.Forms.TextBox();
            this.logoPicture = new System.Windows.Forms.PictureBox();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.makeStyleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.settingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.versionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.styleLabel = new System.Windows.Forms.Label();
            this.phraseLabel = new System.Windows.Forms.Label();
            this.lineLabel = new System.Windows.Forms.Label();
            this.kesuButton = new System.Windows.Forms.Button();
            this.styleCombo = new System.Windows.Forms.ComboBox();
            this.ranButton = new System.Windows.Forms.Button();
            this.voiceText = new System.Windows.Forms.TextBox();
            this.slashLabel = new System.Windows.Forms.Label();
            this.mainTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.openStyleFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // phraseText
            // 
            this.phraseText.Location = new System.Drawing.Point(368, 53);
            this.phraseText.Name = "phraseText";
            this.phraseText.Size = new System.Drawing.Size(32, 19);
            this.phraseText.TabIndex = 2;
            this.phraseText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lineText
            // 
            this.lineText.Location = new System.Drawing.Point(368, 78);
            this.lineText.Name = "lineText";
            this.lineText.Size = new System.Drawing.Size(32, 19);
            this.lineText.TabIndex = 4;
            this.lineText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kakuButton
            // 
            this.kakuButton.Location = new System.Drawing.Point(297, 103);
            this.kakuButton.Name = "kakuButton";
            this.kakuButton.Size = new System.Drawing.Size(61, 22);
            this.kakuButton.TabIndex = 5;
            this.kakuButton.Text = "作詞";
            this.kakuButton.UseVisualStyleBackColor = true;
            this.kakuButton.Click += new System.EventHandler(this.kakuButton_Click);
            // 
            // kasiText
            // 
            this.kasiText.Location = new System.Drawing.Point(12, 27);
            this.kasiText.Multiline = true;
            this.kasiText.Name = "kasiText";
            this.kasiText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.kasiText.Size = new System.Drawing.Size(277, 313);
            this.kasiText.TabIndex = 8;
            this.kasiText.WordWrap = false;
            // 
            // logoPicture
            // 
            this.logoPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.logoPicture.Image = ((System.Drawing.Image)(resources.GetObject("logoPicture.Image")));
            this.logoPicture.Location = new System.Drawing.Point(297, 131);
            this.logoPicture.Name = "logoPicture";
            this.logoPicture.Size = new System.Drawing.Size(197, 209);
            this.logoPicture.TabIndex = 5;
            this.logoPicture.TabStop = false;
            // 
            // mainMenu
            // 
            this.mainMenu.BackColor = System.Drawing.SystemColors.MenuBar;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makeStyleMenu,
            this.settingMenu,
            this.versionMenu});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(506, 24);
            this.mainMenu.TabIndex = 6;
            this.mainMenu.Text = "menuStrip1";
            // 
            // makeStyleMenu
            // 
            this.makeStyleMenu.Name = "makeStyleMenu";
            this.makeStyleMenu.Size = new System.Drawing.Size(77, 20);
            this.makeStyleMenu.Text = "スタイル作成";
            this.makeStyleMenu.Click += new System.EventHandler(this.makeStyleMenu_Click);
            // 
            // settingMenu
            // 
            this.settingMenu.Name = "settingMenu";
            this.settingMenu.Size = new System.Drawing.Size(41, 20);
            this.settingMenu.Text = "設定";
            this.settingMenu.Click += new System.EventHandler(this.settingMenu_Click);
            // 
            // versionMenu
            // 
            this.versionMenu.Name = "versionMenu";
            this.versionMenu.Size = new System.Drawing.Size(86, 20);
            this.versionMenu.Text = "バージョン情報";
            this.versionMenu.Click += new System.EventHandler(this.versionMenu_Click);
            // 
            // styleLabel
            // 
            this.styleLabel.AutoSize = true;
            this.styleLabel.Location = new System.Drawing.Point(295, 30);
            this.styleLabel.Name = "styleLabel";
            this.styleLabel.Size = new System.Drawing.Size(41, 12);
            this.styleLabel.TabIndex = 7;
            this.styleLabel.Text = "スタイル";
            // 
            // phraseLabel
            // 
            this.phraseLabel.AutoSize = true;
            this.phraseLabel.Location = new System.Drawing.Point(295, 56);
            this.phraseLabel.Name = "phraseLabel";
            this.phraseLabel.Size = new System.Drawing.Size(67, 12);
            this.phraseLabel.TabIndex = 8;
            this.phraseLabel.Text = "音節 / 音数";
            // 
            // lineLabel
            // 
            this.lineLabel.AutoSize = true;
            this.lineLabel.Location = new System.Drawing.Point(295, 81);
            this.lineLabel.Name = "lineLabel";
            this.lineLabel.Size = new System.Drawing.Size(29, 12);
            this.lineLabel.TabIndex = 9;
            this.lineLabel.Text = "行数";
            // 
            // kesuButton
            // 
            this.kesuButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kesuButton.Location = new System.Drawing.Point(433, 103);
            this.kesuButton.Name = "kesuButton";
            this.kesuButton.Size = new System.Drawing.Size(61, 22);
            this.kesuButton.TabIndex = 6;
            this.kesuButton.Text = "リセット";
            this.kesuButton.UseVisualStyleBackColor = true;
            this.kesuButton.Click += new System.EventHandler(this.kesuButton_Click);
            // 
            // styleCombo
            // 
            this.styleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.styleCombo.FormattingEnabled = true;
            this.styleCombo.Location = new System.Drawing.Point(368, 27);
            this.styleCombo.Name = "styleCombo";
            this.styleCombo.Size = new System.Drawing.Size(126, 20);
            this.styleCombo.TabIndex = 1;
            this.styleCombo.SelectedIndexChanged += new System.EventHandler(this.styleCombo_SelectedIndexChanged);
            // 
            // ranButton
            // 
            this.ranButton.Location = new System.Drawing.Point(365, 103);
            this.ranButton.Name = "ranButton";
            this.ranButton.Size = new System.Drawing.Size(61, 22);
            this.ranButton.TabIndex = 7;
            this.ranButton.Text = "ランダム";
            this.ranButton.UseVisualStyleBackColor = true;
            this.ranButton.Click += new System.EventHandler(this.ranButton_Click);
            // 
            // voiceText
            // 
            this.voiceText.Location = new System.Drawing.Point(423, 53);
            this.voiceText.Name = "voiceText";
            this.voiceText.Size = new System.Drawing.Size(32, 19);
            this.voiceText.TabIndex = 3;
            this.voiceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slashLabel
            // 
            this.slashLabel.AutoSize = true;
            this.slashLabel.Location = new System.Drawing.Point(406, 56);
            this.slashLabel.Name = "slashLabel";
            this.slashLabel.Size = new System.Drawing.Size(11, 12);
            this.slashLabel.TabIndex = 15;
            this.slashLabel.Text = "/";
            // 
            // mainTooltip
            // 
            this.mainTooltip.AutoPopDelay = 15000;
            this.mainTooltip.InitialDelay = 100;
            this.mainTooltip.ReshowDelay = 0;
            this.mainTooltip.ShowAlways = true;
            // 
            // mainForm
            // 
            this.AcceptButton = this.kakuButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.kesuButton;
            this.ClientSize = new System.Drawing.Size(506, 352);
            this.Controls.Add(this.slashLabel);
            this.Controls.Add(this.voiceText);
            this.Controls.Add(this.ranButton);
            this.Controls.Add(this.styleCombo);
            this.Controls.Add(this.kesuButton);
            this.Controls.Add(this.lineLabel);
            this.Controls.Add(this.phraseLabel);
            this.Controls.Add(this.styleLabel);
            this.Controls.Add(this.logoPicture);
            this.Controls.Add(this.kasiText);
            this.Controls.Add(this.kakuButton);
            this.Controls.Add(this.lineText);
            this.Controls.Add(this.phraseText);
            this.Controls.Add(this.mainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MaximizeBox = false;
            this.Name = "mainForm";
            this.Text = "Lyricaloid 迷句リリ";
            this.Load += new System.EventHandler(this.mainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox phraseText;
        private TextBox lineText;
        private Button kakuButton;
        private TextBox kasiText;
        private PictureBox logoPicture;
        private MenuStrip mainMenu;
        private Label styleLabel;
        private Label phraseLabel;
        private Label lineLabel;
        private ToolStripMenuItem makeStyleMenu;
        private ToolStripMenuItem versionMenu;
        private Button kesuButton;
        private ComboBox styleCombo;
        private Button ranButton;
        private TextBox voiceText;
        private Label slashLabel;
        private ToolTip mainTooltip;
        private OpenFileDialog openStyleFileDialog;
        private ToolStripMenuItem settingMenu;



    }
}
