/*
 * Settings dialog for the static defaults held on mainForm: the phrase, voice and line counts and
 * the style folder root. The constructor copies those statics into the text boxes. OK parses and
 * checks the three counts, writes all four values back, calls mainForm.pubSaveSettings and closes.
 * Cancel closes through the designer's DialogResult and changes nothing.
 */
using System;
using System.Windows.Forms;

namespace LyricsMaker
{
    /// <summary>
    /// 設定画面
    /// </summary>
    public partial class appSettings : Form
    {
        public appSettings()
        {
            InitializeComponent();
            //現在の設定値を表示する
            phraseText.Text = mainForm.iPhraseDefault.ToString();
            voiceText.Text = mainForm.iVoiceDefault.ToString();
            lineText.Text = mainForm.iLineDefault.ToString();
            folderText.Text = mainForm.strStyleFolderRoot;
        }

        /// <summary>
        /// OKを押した時の処理
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            int iPhrase, iVoice, iLine;
            //フォーマットの確認
            try
            {
                // int.Parse throws on empty, non-numeric or out-of-range text. The bare catch then
                // shows the message and returns, so the dialog stays open for correction.
                iPhrase = int.Parse(phraseText.Text);
                iVoice = int.Parse(voiceText.Text);
                iLine = int.Parse(lineText.Text);
            }
            catch { myShowErrorDialog("音節/音数/行数は数値を指定してください"); return; }
            // Zero and negative counts are rejected here. The folder text is not checked at all,
            // so an empty folder is accepted.
            if (iPhrase < 1 || iVoice < 1 || iLine < 1)
            {
                myShowErrorDialog("音節/音数/行数は 1 以上を指定してください");
                return;
            }

            //設定値を反映して保存する
            mainForm.iPhraseDefault = iPhrase;
            mainForm.iVoiceDefault = iVoice;
            mainForm.iLineDefault = iLine;
            mainForm.strStyleFolderRoot = folderText.Text;
            mainForm.pubSaveSettings();
            this.Close();
        }

        /// <summary>
        /// 引数で与えられた文字列を表示するエラーダイアログを出す
        /// </summary>
        private void myShowErrorDialog(String msg)
        {
            MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
