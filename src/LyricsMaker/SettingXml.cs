using System;

namespace LyricsMaker
{
    /// <summary>
    /// settings.xml に保存する設定値
    /// </summary>
    public class SettingXml
    {
        /// <summary>
        /// Field names become the element names in settings.xml, e.g.
        /// &lt;Phrase&gt;3&lt;/Phrase&gt;.
        /// </summary>
        public int Phrase;          //音節のデフォルト値
        public int Voice;           //音数のデフォルト値
        public int Line;            //行数のデフォルト値
        public String StyleFolder;  //スタイルフォルダ
    }
}
