/*
 * Tests style creation and lyric generation from ChaSen-format morphological analysis output.
 * MakeStyle writes a Shift_JIS input file and opens it through the make-style menu. The tests then
 * check the start and Markov dictionaries written under folder/name/name. They also check the
 * lines the kaku button writes for several phrase, voice and line values, style switching through
 * the combo box, and the messages for bad files and bad counts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace LyricsMaker.Tests
{
    public class StyleTests
    {
        //形態素解析器の ChaSen 形式の出力 (表層形, 読み, 基本形, 品詞)
        public const string UTA =
            "今日\tキョウ\t今日\t名詞-副詞可能\n" + "も\tモ\tも\t助詞-係助詞\n" + "歌\tウタ\t歌\t名詞-一般\n" + "を\tヲ\tを\t助詞-格助詞\n" +
            "歌お\tウタオ\t歌う\t動詞-自立\n" + "う\tウ\tう\t助動詞\n" + "。\t。\t。\t記号-句点\n" + "EOS\n" +
            "夜\tヨル\t夜\t名詞-一般\n" + "の\tノ\tの\t助詞-連体化\n" + "街\tマチ\t街\t名詞-一般\n" + "で\tデ\tで\t助詞-格助詞\n" +
            "光\tヒカリ\t光\t名詞-一般\n" + "が\tガ\tが\t助詞-格助詞\n" + "踊る\tオドル\t踊る\t動詞-自立\n" + "。\t。\t。\t記号-句点\n" + "EOS\n";
        const string HANA = "花\tハナ\t花\t名詞-一般\n" + "が\tガ\tが\t助詞-格助詞\n" + "咲く\tサク\t咲く\t動詞-自立\n" + "。\t。\t。\t記号-句点\n" + "EOS\n";
        /// <summary>
        /// The alternatives are the two UTA sentences with the final period dropped, since
        /// generated lines contain no 。.
        /// </summary>
        const string UTA_PHRASE = "(今日も歌を歌おう|夜の街で光が踊る)";

        /// <summary>
        /// The same encoding is used to write the inputs and to read back the dictionaries.
        /// </summary>
        static readonly Encoding enc = Encoding.GetEncoding("shift_jis");

        internal static string NewFolder()
        {
            // Each test gets its own empty temp folder, so startup always reports a missing style
            // and earlier styles never interfere.
            string strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strFolder);
            return strFolder;
        }

        /// <summary>
        /// Shift_JIS の ChaSen 形式ファイルを書き、メニューの「スタイル作成」からファイルダイアログで開く
        /// </summary>
        internal static void MakeStyle(mainForm form, string strFolder, string strName, string strChaSen)
        {
            string strFile = Path.Combine(strFolder, strName + ".txt");
            File.WriteAllText(strFile, strChaSen, enc);
            // Dialog must be set before the menu click, because the timer hands it to the next
            // dialog that opens, here the file dialog.
            Ui.Dialog = d => Ui.OpenFile(d, strFile);
            Ui.Menu(form, "makeStyleMenu");
        }

        static string[] Lyrics(mainForm form, string strPhrase, string strVoice, string strLine)
        {
            Ui.Type(form, "phraseText", strPhrase);
            Ui.Type(form, "voiceText", strVoice);
            Ui.Type(form, "lineText", strLine);
            Ui.Click(form, "kakuButton");
            return Ui.Text(form, "kasiText").Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        }

        [Fact]
        public void MakeStyleWritesStartAndMarkovDictionaries()
        {
            string strFolder = NewFolder();
            Ui.Run(strFolder, form =>
            {
                MakeStyle(form, strFolder, "uta", UTA);
                Assert.Equal("uta", Ui.Find(form, "styleCombo").Text);
            });
            Assert.Equal(new[] { "スタイルが見つかりません", "スタイルを作成しました" }, Ui.Messages);
            string strDic = Path.Combine(strFolder, "uta", "uta");
            // The start dictionary has the first word of each sentence with a count taken from its
            // reading; キョウ and ヨル both give 2.
            Assert.Equal(new[] { "今日,2", "夜,2" }, File.ReadAllLines(strDic + "_st.dic", enc));
            // Each Markov line is three consecutive words of one sentence with their counts. The
            // period becomes EOS with 0, and no line spans two sentences.
            Assert.Equal(new[] {
                "今日,2\tも,1\t歌,2", "も,1\t歌,2\tを,1", "歌,2\tを,1\t歌お,3", "を,1\t歌お,3\tう,1", "歌お,3\tう,1\tEOS,0",
                "夜,2\tの,1\t街,2", "の,1\t街,2\tで,1", "街,2\tで,1\t光,3", "で,1\t光,3\tが,1", "光,3\tが,1\t踊る,3", "が,1\t踊る,3\tEOS,0" },
                File.ReadAllLines(strDic + "_mk.dic", enc));
        }

        [Fact]
        public void KakuWritesLinesOfTheStylesWords()
        {
            string strFolder = NewFolder();
            Ui.Run(strFolder, form =>
            {
                MakeStyle(form, strFolder, "uta", UTA);
                //音数なし: 各行は音節の数だけの文 (句点まで) を全角空白で区切ったもの
                string[] astrLines = Lyrics(form, "2", "", "4");
                Assert.Equal(5, astrLines.Length);
                Assert.All(astrLines.Take(4), l => Assert.Matches("^" + UTA_PHRASE + "　" + UTA_PHRASE + "　$", l));
                //音数あり: 音数に達したところで行を終える
                astrLines = Lyrics(form, "3", "5", "6");
                Assert.Equal(7, astrLines.Length);
                Assert.All(astrLines.Take(6), l => Assert.Matches("^(今日も歌|夜の街)$", l));
                //別の語の末尾と同じ語 (何時/時) には、その語の続きだけを使う
                MakeStyle(form, strFolder, "uta", "何時\tイツ\t何時\t名詞-代名詞\n" + "か\tカ\tか\t助詞-副助詞\n" + "会える\tアエル\t会える\t動詞-自立\n" + "EOS\n" +
                    "時\tトキ\t時\t名詞-非自立\n" + "が\tガ\tが\t助詞-格助詞\n" + "来る\tクル\t来る\t動詞-自立\n" + "EOS\n");
                // 時 is the tail of 何時, yet lines never mix the two sentences: after 何時 only か
                // follows, and after 時 only が.
                Assert.All(Lyrics(form, "1", "", "20").Take(20), l => Assert.Matches("^(何時か会える|時が来る)　$", l));
            });
        }

        [Fact]
        public void ChoosingAnotherStyleLoadsItsDictionaries()
        {
            string strFolder = NewFolder();
            Ui.Run(strFolder, form =>
            {
                MakeStyle(form, strFolder, "uta", UTA);
                MakeStyle(form, strFolder, "hana", HANA);
                System.Windows.Forms.ComboBox styleCombo = (System.Windows.Forms.ComboBox)Ui.Find(form, "styleCombo");
                // The combo holds one entry per created style; the items are sorted because their
                // order is not checked.
                Assert.Equal(new[] { "hana", "uta" }, styleCombo.Items.Cast<string>().OrderBy(s => s));
                styleCombo.SelectedItem = "hana";
                // HANA has a single sentence, so with phrase 1 every line is exactly that sentence
                // plus a space.
                Assert.All(Lyrics(form, "1", "", "3").Take(3), l => Assert.Equal("花が咲く　", l));
                styleCombo.SelectedItem = "uta";
                Assert.All(Lyrics(form, "1", "", "3").Take(3), l => Assert.Matches("^" + UTA_PHRASE + "　$", l));
            });
        }

        [Fact]
        public void WrongInputGivesErrorsAndWritesNothing()
        {
            string strFolder = NewFolder();
            Ui.Run(strFolder, form =>
            {
                //タブの無いファイルはスタイルにしない
                MakeStyle(form, strFolder, "plain", "今日も歌を歌おう。\n");
                // A file without tabs is rejected with the format message and no style folder is
                // created.
                Assert.False(Directory.Exists(Path.Combine(strFolder, "plain")));
                MakeStyle(form, strFolder, "uta", UTA);
                //同じ名前の既存スタイルは消さない
                MakeStyle(form, strFolder, "uta", "今日も歌を歌おう。\n");
                // A bad file under an existing name is rejected and leaves the old dictionaries in
                // place.
                Assert.Equal(new[] { "今日,2", "夜,2" }, File.ReadAllLines(Path.Combine(strFolder, "uta", "uta_st.dic"), enc));
                //音節/音数/行数は 1 以上の数値
                Assert.Equal(new[] { "" }, Lyrics(form, "0", "5", "3"));
                Assert.Equal(new[] { "" }, Lyrics(form, "2", "五", "3"));
                Ui.Type(form, "voiceText", "5");
                Ui.Type(form, "lineText", "0");
                // The random button applies the same check, and a line count of 0 is rejected.
                Ui.Click(form, "ranButton");
                Assert.Equal("", Ui.Text(form, "kasiText"));
            });
            Assert.Equal(new[] { "スタイルが見つかりません", "ファイル形式が違います", "スタイルを作成しました", "ファイル形式が違います",
                "音節/音数/行数は 1 以上を指定してください", "音節/音数/行数は数値を指定してください", "音節/音数/行数は 1 以上を指定してください" }, Ui.Messages);
        }
    }
}
