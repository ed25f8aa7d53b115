using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace LyricsMaker.Tests
{
    public class RandomTests
    {
        [Fact]
        public void RandomWritesKanaFromCharFreq()
        {
            // Allowed kana are the text before the first comma of each Shift_JIS line.
            string[] astrKana = File.ReadAllLines(Ui.StartupFile("CharFreq.dic"), Encoding.GetEncoding("shift_jis")).Select(l => l.Split(',')[0]).ToArray();
            Ui.Run(StyleTests.NewFolder(), form =>
            {
                Ui.Type(form, "phraseText", "2");
                Ui.Type(form, "voiceText", "10");
                Ui.Type(form, "lineText", "4");
                Ui.Click(form, "ranButton");
                // Four lines give five entries, because the output ends with a newline and
                // StringSplitOptions.None keeps the last empty piece.
                string[] astrLines = Ui.Text(form, "kasiText").Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Equal(5, astrLines.Length);
                foreach (string strLine in astrLines.Take(4))
                {
                    Assert.True(strLine.Count(c => c == '　') <= 1, strLine);
                    // Spaces are removed first, so the length of 10 counts kana only.
                    string strKana = strLine.Replace("　", "");
                    Assert.Equal(10, strKana.Length);
                    Assert.All(strKana, c => Assert.Contains(c.ToString(), astrKana));
                }
                // More than one distinct character across all lines guards against output that
                // repeats a single kana.
                Assert.True(string.Concat(astrLines).Replace("　", "").Distinct().Count() > 1);

                //音数なし: デフォルト 17 から 6～15 音
                Ui.Type(form, "voiceText", "");
                Ui.Click(form, "ranButton");
                // RemoveEmptyEntries drops the trailing empty piece, so only real lines are
                // range-checked.
                Assert.All(Ui.Text(form, "kasiText").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries),
                    l => Assert.InRange(l.Replace("　", "").Length, 6, 15));
            });
        }
    }
}
