/*
 * End-to-end tests of the two menu dialogs, driven through Ui.Run. In the settings dialog,
 * rejected counts and Cancel must leave settings.xml unchanged. Accepted values must show after a
 * reset and on the next start. The version dialog must show the product name and the informational
 * version.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LyricsMaker.Tests
{
    public class MenuTests
    {
        [Fact]
        public void SettingsDialogSavesDefaults()
        {
            string strFolder = StyleTests.NewFolder();
            string strSettings = Ui.StartupFile("settings.xml");
            string strSaved = null;
            Ui.Run(strFolder, form =>
            {
                // The style is made first so the expected messages are the startup "not found"
                // message followed by "created".
                StyleTests.MakeStyle(form, strFolder, "uta", StyleTests.UTA);
                //数値でない・1 未満の値はエラーで保存しない、キャンセルは何も変えない
                Ui.Dialog = d =>
                {
                    // The values 3, 17 and 8 come from the settings.xml that Ui.Run writes; Fields
                    // returns them in phrase, voice, line order.
                    Assert.Equal(new[] { "3", "17", "8" }, Ui.Fields(d));
                    Assert.Equal(strFolder, Ui.Text(d, "folderText"));
                    // The file is captured inside the dialog before any OK, so the later
                    // comparisons show that rejected input wrote nothing.
                    strSaved = File.ReadAllText(strSettings);
                    // A voice of 0 fails the "1 or more" check and "x" fails parsing; each error
                    // returns without closing, so the same dialog takes both clicks.
                    Ui.Type(d, "voiceText", "0");
                    Ui.Click(d, "okButton");
                    Ui.Type(d, "voiceText", "x");
                    Ui.Click(d, "okButton");
                    Assert.Equal(strSaved, File.ReadAllText(strSettings));
                    Ui.Type(d, "lineText", "9");
                    // Line is changed to 9 before Cancel; the check after the menu call confirms
                    // the file still matches the snapshot.
                    Ui.Click(d, "cancelButton");
                };
                Ui.Menu(form, "settingMenu");
                Assert.Equal(strSaved, File.ReadAllText(strSettings));

                Ui.Dialog = d =>
                {
                    Ui.Type(d, "phraseText", "2");
                    Ui.Type(d, "voiceText", "12");
                    Ui.Type(d, "lineText", "5");
                    // An empty folder is saved without error, because only the three counts are
                    // validated.
                    Ui.Type(d, "folderText", "");
                    Ui.Click(d, "okButton");
                };
                Ui.Menu(form, "settingMenu");
                // Reset shows the new defaults 2, 12 and 5, which proves the dialog updated
                // mainForm's statics.
                Ui.Click(form, "kesuButton");
                Assert.Equal(new[] { "2", "12", "5" }, Ui.Fields(form));
            });
            // Messages keeps the order in which the timer saw the boxes: startup, style creation,
            // then the two OK errors.
            Assert.Equal(new[] { "スタイルが見つかりません", "スタイルを作成しました", "音節/音数/行数は 1 以上を指定してください", "音節/音数/行数は数値を指定してください" }, Ui.Messages);
            //次の起動はその値を読む
            Ui.Run(form => Assert.Equal(new[] { "2", "12", "5" }, Ui.Fields(form)));
        }

        [Fact]
        public void VersionDialogShowsNameAndVersion()
        {
            string strShown = null;
            Ui.Run(StyleTests.NewFolder(), form =>
            {
                Ui.Dialog = d =>
                {
                    strShown = Ui.Text(d, "nameLabel") + " " + Ui.Text(d, "versionLabel");
                    Ui.Click(d, "okButton");
                };
                Ui.Menu(form, "versionMenu");
            });
            // The expected version comes from the assembly's informational version attribute.
            string strVersion = typeof(mainForm).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Assert.Equal("Lyricaloid 迷句リリ Version " + strVersion, strShown);
        }
    }
}
