/*
 * About dialog whose version label is filled at construction from Application.ProductVersion,
 * after the designer layout.
 */
using System;
using System.Windows.Forms;

namespace LyricsMaker
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class verInfo : Form
    {
        public verInfo()
        {
            InitializeComponent();
            versionLabel.Text = "Version " + Application.ProductVersion;
        }
    }
}
