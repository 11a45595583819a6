/*
 * A Windows Forms control that acts as a plugin: it reports its name, author and a list of tag
 * types, opens and closes a map through the Map class, and lets the user pick a colour. OpenMap
 * must run before CloseMap, and the opened flag records which of the two ran last. The Find Color
 * button shows a colour dialog, writes each channel into a text box as a fraction between 0 and 1,
 * and paints a preview swatch in that colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Halo2;

namespace HEPlugin
{
    public class HEPlugin : System.Windows.Forms.UserControl
    {
        private const String pluginName = "ColorPreview";
	private const String pluginAuthor = "Sample Author & Demo Author";

        private IContainer components;
        private MapIndexItem tag;
        private string[] ESEntry;
        private ushort EOffset;
        private uint ESCount;
        private System.Windows.Forms.ColorDialog COLORD;
        private string filename;
        private Map map;
        public GroupBox BOX1;
        public Button FindColor;
        private Label label1;
        private Label label2;
        private Label label3;
        public TextBox boxb;
        public TextBox boxg;
        public TextBox boxr;
        private PictureBox pictureBox1;
        /// <summary>
        /// TagType hands back this array itself rather than a copy, so a caller that changes an
        /// entry changes what every later call returns.
        /// </summary>
        private string[] pluginTagType = { "vehi", "<fx>", "adl", "ant!", "bipd", "bitm", "bloc", "bsdt", "char", "clwd", "coll", "colo", "cont", "crea", "ctrl", "deca", "effe", "eqip", "egor", "foot", "garb", "gldf", "hlmt", "hudg", "itmc", "jmad", "jpt!", "lens", "ligh", "lsnd", "mach", "matg", "MGS2", "mode", "mulg", "nhdt", "phmo", "pmov", "pphy", "proj", "prt3", "PRTM", "sbsp", "scen", "scnr", "sfx+", "shad", "snde", "skin", "sncl", "snd!", "snmx", "spas", "spk!", "stem", "styl", "sky", "skin", "tdtl", "trak", "udlg", "ugh!", "unic", "vehi", "vrtx", "weap", "wgit", "wgtz", "wigl" };
        bool tmpVal = false;
        bool opened = false;

        public HEPlugin()
        {
            InitializeComponent();
        }

        public bool GetOpened()
        {
            return opened;
        }

        public string GetVersion()
        {
            return Application.ProductVersion;
        }

        public void OpenMap(string fn)
        {
            filename = fn;
            map = new Map();
            map.Open(filename, true, true, false, false, false);
            // The flag is set only after Open returns, so if Open throws, opened keeps its earlier
            // value.
            opened = true;
        }

        /// <summary>
        /// Map is null until OpenMap has run, so calling this first throws a
        /// NullReferenceException.
        /// </summary>
        public void CloseMap()
        {
            map.Close();
            opened = false;
        }

        public string[] TagType()
        {
            return pluginTagType;
        }

        public string PluginName()
        {
            return pluginName;
        }

	public string PluginAuthor()
	{
	    return pluginAuthor;
	}
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
this.COLORD = new System.Windows.Forms.ColorDialog();
this.BOX1 = new System.Windows.Forms.GroupBox();
this.boxr = new System.Windows.Forms.TextBox();
this.label3 = new System.Windows.Forms.Label();
this.label2 = new System.Windows.Forms.Label();
this.label1 = new System.Windows.Forms.Label();
this.boxb = new System.Windows.Forms.TextBox();
this.boxg = new System.Windows.Forms.TextBox();
this.FindColor = new System.Windows.Forms.Button();
this.pictureBox1 = new System.Windows.Forms.PictureBox();
this.BOX1.SuspendLayout();
this.SuspendLayout();
// 
// BOX1
// 
this.BOX1.Controls.Add(this.pictureBox1);
this.BOX1.Controls.Add(this.boxr);
this.BOX1.Controls.Add(this.label3);
this.BOX1.Controls.Add(this.label2);
this.BOX1.Controls.Add(this.label1);
this.BOX1.Controls.Add(this.boxb);
this.BOX1.Controls.Add(this.boxg);
this.BOX1.Controls.Add(this.FindColor);
this.BOX1.Location = new System.Drawing.Point(8, 8);
this.BOX1.Name = "BOX1";
this.BOX1.Size = new System.Drawing.Size(184, 168);
this.BOX1.TabIndex = 1;
this.BOX1.TabStop = false;
this.BOX1.Text = "Custom Halo Colors";
// 
// boxr
// 
this.boxr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.boxr.Location = new System.Drawing.Point(72, 56);
this.boxr.Name = "boxr";
this.boxr.Size = new System.Drawing.Size(104, 20);
this.boxr.TabIndex = 8;
this.boxr.Text = "";
// 
// label3
// 
this.label3.Location = new System.Drawing.Point(8, 104);
this.label3.Name = "label3";
this.label3.Size = new System.Drawing.Size(64, 24);
this.label3.TabIndex = 7;
this.label3.Text = "Halo Blue";
// 
// label2
// 
this.label2.Location = new System.Drawing.Point(8, 80);
this.label2.Name = "label2";
this.label2.Size = new System.Drawing.Size(64, 24);
this.label2.TabIndex = 6;
this.label2.Text = "Halo Green";
// 
// label1
// 
this.label1.Location = new System.Drawing.Point(8, 56);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(56, 24);
this.label1.TabIndex = 5;
this.label1.Text = "Halo Red";
// 
// boxb
// 
this.boxb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.boxb.Location = new System.Drawing.Point(72, 104);
this.boxb.Name = "boxb";
this.boxb.Size = new System.Drawing.Size(104, 20);
this.boxb.TabIndex = 4;
this.boxb.Text = "";
// 
// boxg
// 
this.boxg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.boxg.Location = new System.Drawing.Point(72, 80);
this.boxg.Name = "boxg";
this.boxg.Size = new System.Drawing.Size(104, 20);
this.boxg.TabIndex = 3;
this.boxg.Text = "";
// 
// FindColor
// 
this.FindColor.Location = new System.Drawing.Point(8, 136);
this.FindColor.Name = "FindColor";
this.FindColor.Size = new System.Drawing.Size(168, 24);
this.FindColor.TabIndex = 1;
this.FindColor.Text = "Find Color";
this.FindColor.Click += new System.EventHandler(this.FindColor_Click);
// 
// pictureBox1
// 
this.pictureBox1.BackColor = System.Drawing.Color.Green;
this.pictureBox1.Location = new System.Drawing.Point(8, 16);
this.pictureBox1.Name = "pictureBox1";
this.pictureBox1.Size = new System.Drawing.Size(168, 32);
this.pictureBox1.TabIndex = 9;
this.pictureBox1.TabStop = false;
// 
// HEPlugin
// 
this.Controls.Add(this.BOX1);
this.Name = "HEPlugin";
this.Size = new System.Drawing.Size(440, 288);
this.Load += new System.EventHandler(this.HEPlugin_Load);
this.BOX1.ResumeLayout(false);
this.ResumeLayout(false);

        }
        #endregion
        private void HEPlugin_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Returns true for any item number without reading the map.
        /// </summary>
        public bool LoadTag(int itemNumber)
        {
            return true;
        }

        private void FindColor_Click(object sender, System.EventArgs e)
        {
            // The dialog's result is not checked, so after Cancel the boxes and swatch still take
            // the dialog's current colour.
            this.COLORD.ShowDialog();
            // Each channel byte from 0 to 255 becomes a fraction from 0 to 1, so 255 gives 1, 128
            // gives about 0.502 and 0 gives 0.
            // ToString uses the current culture, so the decimal separator may be a comma rather
            // than a point.
            boxr.Text = (COLORD.Color.R / 255.0f).ToString();
            boxg.Text = (COLORD.Color.G / 255.0f).ToString();
            boxb.Text = (COLORD.Color.B / 255.0f).ToString();
            // FromArgb with three channels sets alpha to 255, so the swatch is always opaque.
            this.pictureBox1.BackColor = Color.FromArgb(COLORD.Color.R, COLORD.Color.G, COLORD.Color.B);
        }
    }
}
