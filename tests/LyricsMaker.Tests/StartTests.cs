/*
 * Tests startup and the reset button. The first test deletes settings.xml and sets mainForm's
 * statics, so the first start writes them out as XML. It then edits that file and checks that the
 * next start reads it. The second test checks that reset works with no style and restores the
 * defaults while clearing the lyrics.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LyricsMaker.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWritesDefaultSettingsThenReadsThem()
        {
            //初回起動: settings.xml が無ければデフォルトを書きだす
            File.Delete(Ui.StartupFile("settings.xml"));
            // The statics persist between tests in one process, and another test may have saved 2,
            // 12 and 5. With no settings.xml they are what startup writes out.
            mainForm.iPhraseDefault = 3; mainForm.iVoiceDefault = 17; mainForm.iLineDefault = 8;
            mainForm.strStyleFolderRoot = Application.StartupPath;
            // The overload without a folder is used so the deleted settings.xml is not recreated
            // before startup.
            Ui.Run(form =>
            {
                Assert.Equal("Lyricaloid 迷句リリ", form.Text);
                Assert.Equal(new[] { "3", "17", "8" }, Ui.Fields(form));
            });
            // Only the missing-style message appears, so a missing settings file raises no error
            // box.
            Assert.Equal(new[] { "スタイルが見つかりません" }, Ui.Messages);
            string strXml = File.ReadAllText(Ui.StartupFile("settings.xml"));
            Assert.Contains("<Phrase>3</Phrase>", strXml);
            Assert.Contains("<Voice>17</Voice>", strXml);
            Assert.Contains("<Line>8</Line>", strXml);
            Assert.Contains("<StyleFolder>" + Application.StartupPath + "</StyleFolder>", strXml);

            //次の起動: settings.xml の値で埋まる
            File.WriteAllText(Ui.StartupFile("settings.xml"), strXml.Replace(">3<", ">2<").Replace(">17<", ">12<").Replace(">8<", ">5<"));
            Ui.Run(form => Assert.Equal(new[] { "2", "12", "5" }, Ui.Fields(form)));
        }

        [Fact]
        public void ResetPutsDefaultsBackAndClearsLyrics()
        {
            string strFolder = StyleTests.NewFolder();
            Ui.Run(strFolder, form =>
            {
                //スタイルが無くてもリセットできる
                Ui.Click(form, "kesuButton");
                StyleTests.MakeStyle(form, strFolder, "uta", StyleTests.UTA);
                Ui.Type(form, "phraseText", "1");
                Ui.Type(form, "voiceText", "");
                Ui.Type(form, "lineText", "20");
                Ui.Type(form, "kasiText", "歌");
                Ui.Click(form, "kesuButton");
                Assert.Equal(new[] { "3", "17", "8" }, Ui.Fields(form));
                // The empty voice, the line of 20 and the typed lyric all give way to 3, 17, 8 and
                // an empty box.
                Assert.Equal("", Ui.Text(form, "kasiText"));
            });
        }
    }
}
