/*
 * Generates Japanese lyric text in a Windows Forms window, either by chaining words from a
 * per-style pair of dictionaries or by drawing single kana weighted by frequency. On load, the
 * settings XML sets the default counts and the style root folder, the kana frequency table is
 * read, and style folders that hold both dictionary files fill the combo box. Selecting a style
 * reloads the start list and the trigram table that the lyrics button walks. The style menu turns
 * a tab-separated token file with EOS lines into those two files. Settings live in static fields,
 * so pubSaveSettings can write them without a form instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace LyricsMaker
{

    /// <summary>
    /// 新バージョンのメイン画面
    /// </summary>
    public partial class mainForm : Form
    {
        //各ファイルのこの場でのデフォルトパス
        public static String strSettingXmlFile = Path.DirectorySeparatorChar + "settings.xml";
        /// <summary>
        /// Root that holds one sub-folder per style, each folder named like its two dictionary
        /// files; myLoadSettings replaces it with the folder saved in the settings file.
        /// </summary>
        public static String strStyleFolderRoot = Application.StartupPath;

        //設定値のデフォルト値
        public static int iPhraseDefault = 3;
        /// <summary>
        /// These defaults are overwritten by myLoadSettings and fill the text boxes on load and on
        /// reset; a box left blank at run time also falls back to them.
        /// </summary>
        public static int iVoiceDefault = 17 ;
        public static int iLineDefault = 8 ;

        //メインフォーム上での変数
        private Random rnd = new Random();                  //時間ベースのシード値を持つ乱数
        /// <summary>
        /// This is appended to Application.StartupPath, so the leading separator is what makes the
        /// joined path valid.
        /// </summary>
        private String strCharFreqFile =                    //ひらがな出現頻度ファイル
            Path.DirectorySeparatorChar + "CharFreq.dic";                               
        /// <summary>
        /// All dictionary, frequency table and source text files are read and written with this
        /// encoding, so files written by the style menu are read back the same way by the loaders.
        /// </summary>
        private System.Text.Encoding enc = 
            System.Text.Encoding.GetEncoding("shift_jis");  //Shifut_JIS(CP932)を扱うエンコード

        //ランダム関連
        private String[] astrVoiceChar;     //ひらがなファイルから読み込んだ文字を格納する配列
        /// <summary>
        /// Parallel to astrVoiceChar: index i holds the weight of the character at index i, kept as
        /// text and parsed again on each draw.
        /// </summary>
        private String[] astrVoiceFreq;     //ひらがなファイルから読み込んだ出現頻度を格納する配列
        /// <summary>
        /// Sum of all weights, used as the exclusive upper bound of the random draw in
        /// ranButton_Click; it stays 0 when the frequency file is missing.
        /// </summary>
        private int iVoiceFreqSum = 0;      //出現頻度の合計値

        //歌詞生成関連
        private Dictionary<string, List<string>> dicMkDic;  //ファイルから読み込んだオブジェクトを格納するディクショナリ
        /// <summary>
        /// Start dictionary entries in the form 'word,count', written by makeStyleMenu_Click; a
        /// random one opens each phrase in kakuButton_Click.
        /// </summary>
        private String[] astrStDic;         //ファイルから読みこんだオブジェクトを格納する配列

        //各ツールチップの文字列
        private String STYLE_TOOLTIP_TEXT =
            "スタイル" + Environment.NewLine +
            "　スタイル(歌詞辞書)を選択します。" + Environment.NewLine +
            "　メニューのスタイル作成から新規スタイルを作成できます。" + Environment.NewLine +
            "　詳細は Readme.txt を参照してください。";
        private String PHRASE_TOOLTIP_TEXT =
            "音節 / 音数" + Environment.NewLine +
            "　音節(左)では１行をいくつのフレーズに分けるかを正数値で設定します。" + Environment.NewLine +
            "　音数(右)では１行にいくつの音を含むかを正数値で設定します。" + Environment.NewLine +
            "　ただし、これらの数値は目安です。";
        private String LINE_TOOLTIP_TEXT =
            "行数" + Environment.NewLine +
            "　出力行数を正数値で設定します。";
        private String KAKU_TOOLTIP_TEXT =
            "作詞" + Environment.NewLine +
            "　上記設定で歌詞を生成します。";
        private String KESU_TOOLTIP_TEXT =
            "リセット" + Environment.NewLine +
            "　上記設定値をデフォルトに戻します。";
        private String RANDOM_TOOLTIP_TEXT =
            "ランダム" + Environment.NewLine +
            "　上記設定でランダムな歌詞(ひらがな音)を生成します。" + Environment.NewLine +
            "　スタイル設定は無視されます。";
        private String LOGO_TOOLTIP_TEXT =
            "LYRICALOID 迷句リリ";
        private String KASI_TOOLTIP_TEXT =
            "歌詞" + Environment.NewLine +
            "　生成した歌詞を表示します。";

        /// <summary>
        /// This only builds the controls; settings and dictionaries are loaded later, in
        /// mainForm_Load.
        /// </summary>
        public mainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// リセットを押した時の処理
        /// </summary>
        private void kesuButton_Click(object sender, EventArgs e)
        {
            // Clears the output and restores the defaults, which may have come from the settings
            // file; selecting the first style raises SelectedIndexChanged only when the index
            // actually changes, and that event reloads both dictionaries.
            kasiText.Text = "";
            phraseText.Text = iPhraseDefault.ToString();
            voiceText.Text = iVoiceDefault.ToString();
            lineText.Text = iLineDefault.ToString();
            if (styleCombo.Items.Count > 0) styleCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// 作詞を押した時の処理
        /// </summary>
        private void kakuButton_Click(object sender, EventArgs e)
        {
            //フォーマットの確認
            if (!myIsNumber())
            {
                // Validation failed and a dialog has already been shown; the previous lyrics stay
                // in the box.
                return;
            }
            
            //変数の定義
            int iNumberOfSyllables = 0;           //音数
            int iNumberOfPhrase = 0;              //音節
            int iNumberOfLines;                   //行数
            // Every path that ends a line (reaching the phrase count or a break) leaves this true,
            // so each line begins with a fresh start word even though the flag lives outside the
            // line loop.
            bool isStart = true;                  //行の開始フラグ
            // True means no sound count was given. The limit then becomes iVoiceDefault * 100
            // (1700 with the default 17), so in practice phrases end at EOS markers and the phrase
            // count ends the line.
            bool isAutoPhrase = true;             //フレーズのおおまか指定フラグ
            int iCurrentSyllables = 0;              //現在何音目か
            int iCurrentPhrase = 0;                   //現在何フレーズ目か
            String strFirst = "", strSecond = "", strThird = "";
            //変数の準備
            if (lineText.Text.Equals("")) iNumberOfLines = iLineDefault;
            else iNumberOfLines = int.Parse(lineText.Text);
            
            // Cleared before the loop; if parsing fails inside the try, the text appended so far
            // remains and the broken-dictionary dialog is shown.
            kasiText.Text = "";

            //例外処理
            try
            {
                //指定行数分繰り返す
                for(int iLine=0; iLine<iNumberOfLines; iLine++)
                {
                    //指定されていない時
                    if (voiceText.Text.Equals(""))
                    {
                        iNumberOfSyllables = iVoiceDefault  * 100;
                        isAutoPhrase = true;
                    }
                    //指定されている時
                    else 
                    {
                        // With a fixed count, the line stops as soon as the summed word counts
                        // reach it, even if fewer phrases than requested were built.
                        iNumberOfSyllables = int.Parse(voiceText.Text);
                        isAutoPhrase = false;
                    }
                        
                    //フレーズ数を必ず分ける
                    if (phraseText.Text.Equals(""))
                        iNumberOfPhrase = rnd.Next(iPhraseDefault)+1;
                    else
                        iNumberOfPhrase = int.Parse(phraseText.Text);

                    //行ごとに初期化
                    iCurrentPhrase = 0;
                    // Counters and the chain words restart for every line; the phrase count itself
                    // is drawn again per line when its box is blank.
                    iCurrentSyllables = 0;
                    strFirst = "";
                    strSecond = "";
                    strThird = "";
                    
                    //フレーズ数に満たない間は
                    while (iCurrentPhrase < iNumberOfPhrase)
                    {
                        if(isStart){
                            // Each start entry is 'word,count'; the count is added here only to
                            // test whether this word alone reaches the limit.
                            strFirst = astrStDic[rnd.Next(astrStDic.Length)];
                            strSecond = "";
                            strThird = "";
                            iCurrentSyllables += int.Parse(strFirst.Split(',')[1]);
                            // The limit is reached by a single start word, so it is written as a
                            // whole phrase followed by a full-width space. In auto mode, continue
                            // draws another start word for the next phrase; in fixed mode the line
                            // ends.
                            if (iCurrentSyllables >= iNumberOfSyllables) {
                                kasiText.Text += strFirst.Split(',')[0];
                                iCurrentPhrase++;
                                kasiText.Text += "　";
                                if (isAutoPhrase)continue;
                                else break;
                            }
                            // Undo the trial addition: the word is written and counted again at
                            // the top of the chain branch, so keeping this sum would count it
                            // twice.
                            iCurrentSyllables -= int.Parse(strFirst.Split(',')[1]);

                            isStart = false;
                        }else{                    
                            // Keys have the form 'first<TAB>second'. While no second word is
                            // known, the first key met whose first half equals strFirst supplies
                            // strSecond and a random third; otherwise the key matching both words
                            // supplies the third. If nothing matches, strThird stays empty.
                            foreach (String strDic in dicMkDic.Keys)
                            {
                                if (strSecond.Equals(""))
                                {
                                    if (strDic.Split('\t')[0].Equals(strFirst))
                                    {
                                        strSecond = strDic.Split('\t')[1];
                                        strThird = dicMkDic[strDic].GetRange(rnd.Next(dicMkDic[strDic].Count),1).ToArray()[0];
                                        break;
                                    }
                                }
                                //strDicの前半がstrFirstと一致していたら
                                if(strDic.Split('\t')[0].Equals(strFirst))
                                {
                                        //後半がstrSecondと一致していたら
                                    if (strDic.Split('\t')[1].Equals(strSecond))
                                    {
                                        //ディクショナリからToArray()で配列にして[0]番目(1個になっているはず)の文字を代入する
                                        strThird = dicMkDic[strDic].GetRange(rnd.Next(dicMkDic[strDic].Count), 1).ToArray()[0];
                                            break;
                                    }
                                }
                            }

                            // Only the part before the comma is shown; the number after it is
                            // added to the line total.
                            kasiText.Text += strFirst.Split(',')[0];
                            iCurrentSyllables += int.Parse(strFirst.Split(',')[1]);
                            // Limit reached: the next pass starts a new phrase from the start
                            // list. In fixed mode, the line stops here without a trailing space.
                            if (iCurrentSyllables >= iNumberOfSyllables)
                            {
                                isStart = true;
                                if (!isAutoPhrase) break;
                            }

                            // A third word of EOS means the pair ends the phrase. The second word
                            // is also written and counted, then the phrase closes with a
                            // full-width space unless a fixed limit ends the line first.
                            if (strThird.Contains("EOS")){
                                kasiText.Text += strSecond.Split(',')[0];
                                iCurrentSyllables += int.Parse(strSecond.Split(',')[1]);
                                isStart = true;
                                iCurrentPhrase++;
                                if (iCurrentSyllables >= iNumberOfSyllables && !isAutoPhrase) break;
                                kasiText.Text += "　";
                            }
                            else if(strSecond.Contains("EOS")){
                                isStart = true;
                                iCurrentPhrase++;
                                if (iCurrentSyllables >= iNumberOfSyllables && !isAutoPhrase) break;
                                kasiText.Text += "　";
                            }
                            else 
                            {
                                // Slide the window on by one word; the next pass looks up the
                                // continuation of the new pair. For example, 春, が, 来 becomes 春
                                // written, with が, 来 as the new pair.
                                strFirst = strSecond;
                                strSecond = strThird;
                                strThird = "";
                            }
                        }
                        
                    }
                    //　エディットコントロールで改行のためだけの改行
                    kasiText.Text += Environment.NewLine;
                }
            }
            catch (Exception) { myShowErrorDialog("辞書ファイルが壊れています");return;}
        }

        /// <summary>
        /// メインフォームのロード時
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            // Settings must be read first: they replace the defaults written to the boxes below
            // and the style root that myCreateStyleList searches.
            myLoadSettings();

            phraseText.Text = iPhraseDefault.ToString();
            voiceText.Text = iVoiceDefault.ToString();
            lineText.Text = iLineDefault.ToString();

            // The style list comes last because selecting its first entry raises
            // SelectedIndexChanged, which loads both dictionaries for that style.
            myLoadRanTextFile();
            myCreateStyleList(); 
            //ツールチップの生成
            mainTooltip = new ToolTip();
            //各ツールチップのセッティング
            mainTooltip.SetToolTip(styleLabel, STYLE_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(styleCombo, STYLE_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(phraseLabel, PHRASE_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(phraseText, PHRASE_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(voiceText, PHRASE_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(slashLabel, PHRASE_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(lineLabel, LINE_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(lineText, LINE_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(kakuButton, KAKU_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(kesuButton, KESU_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(ranButton, RANDOM_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(logoPicture, LOGO_TOOLTIP_TEXT);
            mainTooltip.SetToolTip(kasiText, KASI_TOOLTIP_TEXT);
        }

        /// <summary>
        /// ランダムを押した時の処理
        /// </summary>
        private void ranButton_Click(object sender, EventArgs e)
        {
            //フォーマットの確認
            if (!myIsNumber())
            {
                return;
            }
            //変数の定義
            int iNumberOfCharacters;        //文字数
            int iNumberOfPhrase;            //音節数
            int iNumberOfLines;             //行数

            //変数の準備
            if (lineText.Text.Equals("")) iNumberOfLines = iLineDefault;
            else iNumberOfLines = int.Parse(lineText.Text);
            //テキストの初期化
            kasiText.Text = "";
            
            //指定された行数分だけランダムひらがな歌詞を出す
            for (int iLine = 0; iLine < iNumberOfLines; iLine++)
            {
                //音数
                if (voiceText.Text.Equals(""))
                {
                    // With no count given, the line length is random. With the default 17, 17/3*2
                    // = 10 and 17/3 = 5, so rnd.Next(10)+5+1 gives 6 to 15 characters.
                    iNumberOfCharacters = rnd.Next(iVoiceDefault / 3 * 2)
                        + (iVoiceDefault / 3) + 1;
                }
                else
                    iNumberOfCharacters = int.Parse(voiceText.Text);

                //フレーズ数を必ず分ける
                if (phraseText.Text.Equals(""))
                    iNumberOfPhrase = rnd.Next(iPhraseDefault)+1;
                else
                    iNumberOfPhrase = int.Parse(phraseText.Text);

                //フレーズ数を音数で均等に区切る
                int[] iDevideCharacters;
                // Each of the phrase count minus one split points is a random character index from
                // 0 to count-2. Equal draws add only one space, so a line can hold fewer phrases
                // than asked; with one phrase the array is empty.
                if (iNumberOfPhrase > 1)
                {
                    iDevideCharacters = new int[iNumberOfPhrase - 1];
                    for (int i = 0; i < iNumberOfPhrase - 1; i++)
                    {
                        iDevideCharacters[i] = rnd.Next(iNumberOfCharacters - 1);
                    }
                }
                else iDevideCharacters = new int[0];

                //指定された文字数分繰り返す
                for (int iCharacters = 0; iCharacters < iNumberOfCharacters; iCharacters++)
                {
                    //エンジンで再生される確率が違うので，その分file内部の乱数がかなり大きくなっている
                    int iRandomValue = rnd.Next(iVoiceFreqSum);
                    
                    // Weighted pick: the draw is reduced by each weight in file order, and the
                    // first character that brings it to zero or below is taken. With weights 5, 3,
                    // 2 and a draw of 7: 7-5=2, then 2-3=-1, so the second character is used.
                    for (int i = 0; i < astrVoiceFreq.Length; i++)
                    {
                        //乱数の値が小さいほど(不等号の向きに注意) 早くゼロ（以下)になるので.
                        //確率的に表示したい文字が多い方から引かれるようにfile内部では並んでいる.
                        iRandomValue -= int.Parse(astrVoiceFreq[i]);
                        if (iRandomValue <= 0)
                        {
                            kasiText.Text += astrVoiceChar[i];
                            break;
                        }
                    }
                    //区切るのが一つでもあったら
                    foreach (int iDvChr in iDevideCharacters)
                    {
                        // Checked after the character is written, so the space falls between this
                        // character and the next.
                        if (iCharacters == iDvChr)
                        {
                            kasiText.Text += "　";
                            break;
                        }
                    }
                }
                //　エディットコントロールで改行のためだけの改行
                kasiText.Text += Environment.NewLine;
            }
        }

        /// <summary>
        /// メニューの「スタイル作成...」がクリックされた時
        /// </summary>
        private void makeStyleMenu_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns before anything is written or reloaded.
            if (openStyleFileDialog.ShowDialog() != DialogResult.OK) return;
            Cursor.Current = Cursors.WaitCursor;
            // Repaints the form under the closed dialog before the conversion runs with the wait
            // cursor.
            this.Refresh();

            string strFilePath = openStyleFileDialog.FileName;
            if (File.Exists(strFilePath))
            {
                bool isStart  = true;
                bool isSecond = true;

                string strWord = "";
                string strSecond = "";
                string strFirst = "";
                string strThird = "";
                int    iCounter = 0;

                string strBaseFileName = Path.GetFileNameWithoutExtension(strFilePath);
                // Output goes to <root>\<name>\<name>_st.dic and _mk.dic, the layout that
                // myCreateStyleList and the loaders expect; FileMode.Create below overwrites an
                // existing style of the same name.
                string strWriteFolder = strStyleFolderRoot + Path.DirectorySeparatorChar + strBaseFileName + Path.DirectorySeparatorChar;
                string strStartOutFile = strWriteFolder + strBaseFileName + "_st.dic";
                string strMarkovOutFile = strWriteFolder + strBaseFileName + "_mk.dic";
                // Each line is either an EOS marker or a token whose first tab field is the word
                // and whose second field is used to count sounds; an empty line fails the format
                // check below.
                string[] strLine = File.ReadAllLines(strFilePath, enc);
                //同じ名前の既存スタイルを消さないよう、書き出す前にファイル形式を確かめる
                if (strLine.Any(s => !s.Contains("EOS") && !s.Contains("\t")))
                {
                    myShowErrorDialog("ファイル形式が違います");
                    return;
                }
                if(!Directory.Exists(strWriteFolder))Directory.CreateDirectory(strWriteFolder);
                FileStream fileStreamStart = new FileStream(strStartOutFile, FileMode.Create);
                FileStream fileStreamMarkov = new FileStream(strMarkovOutFile, FileMode.Create);
                if(!Directory.Exists(strWriteFolder))Directory.CreateDirectory(strWriteFolder);
                StreamWriter outputStart;
                StreamWriter outputMarkov;
                try
                {
                    outputStart = new StreamWriter(fileStreamStart, enc);
                    outputMarkov = new StreamWriter(fileStreamMarkov, enc);
                }catch (Exception fileerr){myShowErrorDialog("エラーぽ。"+Environment.NewLine+Environment.NewLine+"[詳細]"+Environment.NewLine+fileerr.Message);return;}

                foreach (string str in strLine)
                {
                    // An EOS line keeps the whole line as its word, with a count of 0.
                    if (str.Contains("EOS"))
                    {
                        strWord = str;
                        iCounter = 0;
                    }
                    else
                    {
                        strWord = str.Split('\t')[0];
                        iCounter = 0;
                        // The count is the number of characters in the second field that also
                        // appear in the nomalCharacters resource; any other character adds
                        // nothing.
                        foreach (char chrReading in str.Split('\t')[1])
                        {
                            foreach (char chrKana in LyricsMaker.Properties.Resources.nomalCharacters)
                            {
                                if (chrReading == chrKana)
                                {
                                    iCounter++;
                                    break;
                                }
                            }
                        }
                    }

                    // There are three states: looking for a start word (isStart), holding one word
                    // and waiting for a second (isSecond), and holding a pair, so that every
                    // further token completes a trigram. Tokens containing 、, 。 or EOS close a
                    // sentence.
                    if (isStart)
                    {
                        // Punctuation and EOS tokens are skipped while looking for a start, so
                        // every start entry is a content word; the same entry also becomes the
                        // first word of the next trigram.
                        if (!str.Contains("、") && !str.Contains("。") && !str.Contains("EOS"))
                        {
                            strFirst = strWord + "," + iCounter.ToString();
                            outputStart.WriteLine(strFirst);
                            // 一行目だけ書きだしてスルー
                            isStart = false;
                            isSecond = true;
                        }
                    }

                    else
                    {
                        if (isSecond)
                        {
                            // A one-word sentence is stored as 'word<TAB>EOS,0<TAB>' with an empty
                            // third field, which the generator treats as the phrase ending at the
                            // second position.
                            if (str.Contains("、") || str.Contains("。") || str.Contains("EOS"))
                            {
                                strSecond = "EOS,0";
                                strThird = "";
                                outputMarkov.WriteLine(strFirst + "\t" + strSecond + "\t" + strThird);
                                isStart  = true;
                                isSecond = false;
                            }
                            else
                            {
                                strSecond = strWord + "," + iCounter.ToString();
                                isSecond = false;
                            }
                        }
                        else
                        {
                            // The closing token is written as EOS,0 and isStart is set. After the
                            // shift below, strSecond holds EOS,0, but the next token goes to the
                            // start branch, which sets isSecond again.
                            if (str.Contains("、") || str.Contains("。") || str.Contains("EOS"))
                            {
                                strThird = "EOS,0";
                                isStart = true;
                            }
                            else strThird = strWord + "," + iCounter.ToString();


                            // Example for the tokens 春, が, 来, た, 。: the start file gets 春 with its
                            // count, and the trigram file gets 春 が 来, が 来 た and 来 た EOS,0, each
                            // word written as 'word,count'.
                            outputMarkov.WriteLine(strFirst + "\t" + strSecond + "\t" + strThird);

                            strFirst = strSecond;
                            strSecond = strThird;
                            strThird = "";
                        }
                    }
                }
                outputStart.Close();
                outputMarkov.Close();
            }
            //ファイルを開いたらメニューをリロード
            styleCombo.Items.Clear();
            myCreateStyleList();
            myLoadStartDicFile();
            myLoadMarkovDicFile();
            Cursor.Current = Cursors.Default;
            myShowInformationDialog("スタイルを作成しました");
        }

        /// <summary>
        /// ランダム歌詞に必要なファイルを読み込む
        /// </summary>
        private void myLoadRanTextFile()
        {
            // The frequency table is looked up next to the executable, not in the style root.
            String strLoadFileName = Application.StartupPath + strCharFreqFile;
            if (File.Exists(strLoadFileName))
            {
                String[] strLine = File.ReadAllLines(strLoadFileName, enc);
                //行数の取得
                int iLineNumber = 0;
                // Two passes: the first counts lines containing a comma to size the arrays, and
                // the second fills them. Lines without a comma are ignored, and each kept line is
                // read as 'character,weight'.
                foreach (String str in strLine)
                {
                    if (str.Contains(","))
                    {
                        iLineNumber++;
                    }
                }
                //読みこんだ行数分の領域を確保
                astrVoiceChar = new String[iLineNumber];
                astrVoiceFreq = new String[iLineNumber];
                //class変数へ代入する
                iLineNumber = 0;
                foreach (String str in strLine)
                {
                    if (str.Contains(","))
                    {
                        astrVoiceChar[iLineNumber] = str.Split(',')[0];
                        astrVoiceFreq[iLineNumber] = str.Split(',')[1];
                        // Added to the field without resetting it; mainForm_Load is its only
                        // caller in this class, so the table is summed once.
                        iVoiceFreqSum += int.Parse(str.Split(',')[1]);
                        iLineNumber++;
                    }
                }
            }
            else //ファイルが無かったら
            {
                // Fallback table of one character. iVoiceFreqSum stays 0, so rnd.Next(0) returns
                // 0, 0-1 = -1, and あ is picked every time.
                astrVoiceChar = new String[1];
                astrVoiceChar[0] = "あ";
                astrVoiceFreq = new String[1];
                astrVoiceFreq[0] = "1";
            }
        }

        /// <summary>
        /// 始発辞書のファイルを読み込む
        /// </summary>
        private void myLoadStartDicFile()
        {
            //ファイルを開く処理
            string strFilePath = strStyleFolderRoot + Path.DirectorySeparatorChar;
            // The path is <root>\<style>\<style>_st.dic, matching what makeStyleMenu_Click writes.
            strFilePath = strFilePath + styleCombo.SelectedItem.ToString() + Path.DirectorySeparatorChar;
            strFilePath = strFilePath + styleCombo.SelectedItem.ToString() + "_st.dic";

            try
            {
                if (File.Exists(strFilePath))
                {
                    string[] strLines = File.ReadAllLines(strFilePath, enc);
                    // The two loops copy the file lines one to one, blank lines included, so the
                    // array length equals the line count.
                    int iDicLine= 0;
                    foreach (String str in strLines)
                    {
                        iDicLine++;
                    }
                    astrStDic = new string[iDicLine];
                    iDicLine = 0;
                    foreach (String str in strLines)
                    {
                        astrStDic[iDicLine] = str;
                        iDicLine++;
                    }
                }
                else
                {
                    // When the file is missing, astrStDic keeps the previous style's list.
                    myShowErrorDialog(styleCombo.SelectedItem.ToString() + "：スタート辞書が見つかりません");
                    return;
                }
            }
            //辞書ファイルが壊れている場合はエラー
            catch (Exception) { myShowErrorDialog(styleCombo.SelectedItem.ToString() + "：スタート辞書が壊れています"); }
        }

        /// <summary>
        /// マルコフ辞書のファイルを読み込む
        /// </summary>
        private void myLoadMarkovDicFile()
        {
            //ファイルを開く処理
            string strFilePath = strStyleFolderRoot + Path.DirectorySeparatorChar;
            strFilePath = strFilePath + styleCombo.SelectedItem.ToString() + Path.DirectorySeparatorChar;
            strFilePath = strFilePath + styleCombo.SelectedItem.ToString() + "_mk.dic";

            try
            {
                if (File.Exists(strFilePath))
                {
                    string[] strLines = File.ReadAllLines(strFilePath, enc);
                    // A new dictionary replaces the old one before parsing, so a line with fewer
                    // than three tab fields throws, shows the broken-file dialog and leaves a
                    // partly filled table.
                    dicMkDic = new Dictionary<string, List<string>>();

                    foreach (String str in strLines)
                    {
                        string[] strSpl = str.Split('\t');
                        // The key is the first two fields; each line appends its third field, so
                        // repeated trigrams add repeated entries and weight the random choice in
                        // kakuButton_Click.
                        string strDic = strSpl[0] + '\t' + strSpl[1];//マルコフ辞書の構造されたデータは{_,_},{-,_}
                        if (!dicMkDic.ContainsKey(strDic))
                            dicMkDic.Add(strDic, new List<string>());
                        dicMkDic[strDic].Add(strSpl[2]);
                    }
                }
                else
                {
                    myShowErrorDialog(styleCombo.SelectedItem.ToString() + "：マルコフ辞書が見つかりません");
                    return;
                }
            }
            catch(Exception){myShowErrorDialog(styleCombo.SelectedItem.ToString() + "：マルコフ辞書が壊れています");}
        }

        /// <summary>
        /// スタイルコンボボックスの値が変わった時の処理
        /// </summary>
        private void styleCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Start list first, then the trigram table; both are built from the newly selected
            // name.
            myLoadStartDicFile();
            myLoadMarkovDicFile();
        }

        /// <summary>
        /// 「バージョン情報」がクリックされた時
        /// </summary>
        private void versionMenu_Click(object sender, EventArgs e)
        {
            verInfo VerInfo = new verInfo();
            VerInfo.ShowDialog();
        }

        /// <summary>
        /// text1,2,3に入力されている値を検査
        /// </summary>
        private bool myIsNumber()
        {
            try
            {
                // Blank boxes pass, since the generators fall back to the defaults. For example,
                // '0' shows the range message, while 'abc' makes int.Parse throw and shows the
                // number message.
                if ((!phraseText.Text.Equals("") && int.Parse(phraseText.Text) < 1) ||
                    (!voiceText.Text.Equals("") && int.Parse(voiceText.Text) < 1) ||
                    (!lineText.Text.Equals("") && int.Parse(lineText.Text) < 1)) 
                { 
                    myShowErrorDialog("音節/音数/行数は 1 以上を指定してください"); 
                    return false; 
                }
                    
            }
            catch { myShowErrorDialog("音節/音数/行数は数値を指定してください"); return false; }
            return true;
        }

        /// <summary>
        /// 引数で与えられた文字列を表示するエラーダイアログを出す
        /// </summary>
        private void myShowErrorDialog(String msg)
        {
            MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// 引数で与えられた文字列を表示する情報ダイアログを出す
        /// </summary>
        private void myShowInformationDialog(String msg)
        {
            MessageBox.Show(msg, "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// スタイルコンボを作る
        /// </summary>
        private void myCreateStyleList()
        {
            // When the root folder does not exist, nothing is listed and the no-styles dialog
            // follows.
            if (Directory.Exists(strStyleFolderRoot))
            {
                string strStyleFolderName;
                string strStyleFilePath;
                foreach (string folder in Directory.GetDirectories(strStyleFolderRoot))
                {
                    // フォルダ名だけにする
                    strStyleFolderName = folder.Replace(strStyleFolderRoot,"");
                    // Removing the root prefix and then every separator leaves just the folder
                    // name, so <root>\pop becomes pop.
                    strStyleFolderName = strStyleFolderName.Replace(Path.DirectorySeparatorChar.ToString(),"");
                    strStyleFilePath = strStyleFolderRoot + Path.DirectorySeparatorChar+strStyleFolderName+Path.DirectorySeparatorChar+strStyleFolderName;
                    // A folder is listed only when both dictionary files named after it exist.
                    if (File.Exists(strStyleFilePath + "_st.dic") && File.Exists(strStyleFilePath + "_mk.dic"))
                    {
                        styleCombo.Items.Add(strStyleFolderName);
                    }

                }
            }
            // Setting the index raises SelectedIndexChanged, which loads that style's
            // dictionaries.
            if (styleCombo.Items.Count > 0) styleCombo.SelectedIndex = 0;
            else myShowErrorDialog("スタイルが見つかりません");
        }
        /// <summary>
        /// 「設定...」がクリックされた時
        /// </summary>
        private void settingMenu_Click(object sender, EventArgs e)
        {
            appSettings AppSetting = new appSettings();
            //モーダルダイアログとして表示
            AppSetting.Height = 168;
            AppSetting.ShowDialog(this);
            AppSetting.Dispose();
        }
        /// <summary>
        /// 設定値をファイルから読み込む
        /// </summary>
        private void myLoadSettings()
        {
            //xml系のシリアルのオブジェクト生成
            XmlSerializer settingXml = new XmlSerializer(typeof(SettingXml));
            String strSettingFilePath = Application.StartupPath + strSettingXmlFile;
            //設定ファイルがあったらファイルから読み込む
            if (File.Exists(strSettingFilePath))
            {
                // When the file exists, its values replace the static defaults and the style root,
                // so later resets and blank boxes use them; when it is absent, pubSaveSettings
                // writes the current built-in values so the file exists next time.
                FileStream setting = new FileStream(strSettingFilePath, FileMode.Open);
                SettingXml settingX = (SettingXml)settingXml.Deserialize(setting);
                setting.Close();
                iPhraseDefault = settingX.Phrase;
                iVoiceDefault = settingX.Voice;
                iLineDefault = settingX.Line;
                // The saved folder becomes the root for listing, loading and creating styles.
                strStyleFolderRoot = settingX.StyleFolder;
            }
            //無かったらデフォルトを書きだす
            else pubSaveSettings();
        }
        /// <summary>
        /// 設定値を保存する
        /// </summary>
        public static void pubSaveSettings()
        {
            // Public and static, so it can be called without this form; it writes whatever the
            // static fields hold at that moment.
            String strSettingFilePath = Application.StartupPath + strSettingXmlFile;
            SettingXml settingX = new SettingXml();
            settingX.Phrase = iPhraseDefault;
            settingX.Voice = iVoiceDefault;
            settingX.Line = iLineDefault;
            // A trailing backslash is removed only from the saved copy; strStyleFolderRoot itself
            // keeps it.
            settingX.StyleFolder = strStyleFolderRoot;
            //libXmlによって、末尾に '\' の付いたURLを開こうとすると"失敗"する
            if (strStyleFolderRoot.EndsWith("\\"))
                settingX.StyleFolder = settingX.StyleFolder.Remove(settingX.StyleFolder.Length-1);
            //xml系のシリアルのオブジェクト生成
            XmlSerializer settingXml = new XmlSerializer(typeof(SettingXml));
            // FileMode.Create replaces the whole file on each save.
            FileStream setting = new FileStream(strSettingFilePath, FileMode.Create);

            //文字列をXMLにシリアル化
            settingXml.Serialize(setting, settingX);
            setting.Close();
        }
    }
}
