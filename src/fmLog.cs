/*
 * A log window that shows two stacked text boxes in a split container and keeps its layout and
 * look in guidudeConf.Default. The constructor restores the saved position, size and splitter
 * distance, then applies the saved font size by calling the combo box's own TextChanged handler.
 * Changing the font size or the background color writes the new value back to the settings. When
 * the user closes the window it is hidden instead of disposed, so the same instance can be shown
 * again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace guidude
{
	public class fmLog : Form
	{
		private System.ComponentModel.IContainer components;
		private TextBox txMsg;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private TextBox txCmdOut;
		private ToolStripMenuItem optionToolStripMenuItem;
		private ToolStripMenuItem backGroundColorToolStripMenuItem;
		private ColorDialog dlgColor;
		private SplitContainer split;
		private ToolStripMenuItem fontSizeToolStripMenuItem;
		private ToolStripComboBox cmbxFont;
		private Color normal_forecolor_save;

		public fmLog()
		{
			// Set before InitializeComponent because the resource manager chooses localized
			// resources by the current UI culture.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
			InitializeComponent();
			// If any saved position is negative or any size is not positive, the designer layout
			// is kept unchanged.
			if(guidudeConf.Default.logwin_top >= 0 && guidudeConf.Default.logwin_left >= 0 && 
				guidudeConf.Default.logwin_width > 0 && guidudeConf.Default.logwin_height > 0 )
			{
				this.SetDesktopLocation(guidudeConf.Default.logwin_left, guidudeConf.Default.logwin_top);
				this.Width = guidudeConf.Default.logwin_width;
				this.Height = guidudeConf.Default.logwin_height;
			}
			if(guidudeConf.Default.logwin_splitter_dist > 0)
			{
				split.SplitterDistance = guidudeConf.Default.logwin_splitter_dist;
			}
			normal_forecolor_save = txMsg.ForeColor;
			this.cmbxFont.Text =  guidudeConf.Default.logwin_font_size;
			// Sets the combo box width to fit a three-digit sample while keeping its height.
			SetComponentSizeByText(cmbxFont, "333");
			CmbxFont_TextChanged(cmbxFont, EventArgs.Empty);
			return;
		}
		/// <summary>
		/// Puts the sample text in briefly, measures it with the item's font, then puts the old
		/// text back.
		/// </summary>
		private void SetComponentSizeByText(ToolStripItem compo, string str)
		{
			int h = compo.Height;
			string oldstr = compo.Text;
			compo.Text = str;
			int w = TextRenderer.MeasureText(str, compo.Font).Width;
			compo.Size = new Size(w, h);
			compo.Text = oldstr;
		}
		public void SetFontColorWarn()
		{
			txMsg.ForeColor = Color.FromName("Red");
		}
		public void SetFontColorNormal()
		{
			txMsg.ForeColor = normal_forecolor_save;
		}
		public int Get_splitter_dist()
		{
			return this.split.SplitterDistance;
		}

		private void FmLog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closes started by the user are cancelled; other close reasons close the form.
			if(e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}
		private void EvBackColorChange(object sender, EventArgs e)
		{
			this.dlgColor.Color = txMsg.BackColor;
			if(dlgColor.ShowDialog() == DialogResult.OK)
			{
				txMsg.BackColor = dlgColor.Color;
				guidudeConf.Default.outwin_back_color = txMsg.BackColor;
			}
		}
		private void FmLog_Shown(object sender, EventArgs e)
		{
			txMsg.BackColor = guidudeConf.Default.outwin_back_color;
		}

		private void FmLog_FormClosed(object sender, FormClosedEventArgs e)
		{

		}
		private void FmLog_Move(object sender, EventArgs e)
		{

		}

		private void CmbxFont_TextChanged(object sender, EventArgs e)
		{
			ToolStripComboBox comb = sender as ToolStripComboBox;
			float size;
			// For example, "10.5" applies 10.5pt to both boxes and saves it, while "0" or "abc"
			// returns with nothing changed.
			if(comb == null || !float.TryParse(comb.Text, out size) || size <= 0)
			{
				return;
			}
			txMsg.Font = new Font(txMsg.Font.FontFamily, 
				size, txMsg.Font.Style);
			txCmdOut.Font = new Font(txCmdOut.Font.FontFamily,
				size, txCmdOut.Font.Style);
			split.Panel1.PerformLayout();
			split.Panel2.PerformLayout();
			guidudeConf.Default.logwin_font_size = comb.Text;
			return;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmLog));
			this.split = new System.Windows.Forms.SplitContainer();
			this.txMsg = new System.Windows.Forms.TextBox();
			this.txCmdOut = new System.Windows.Forms.TextBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backGroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fontSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmbxFont = new System.Windows.Forms.ToolStripComboBox();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dlgColor = new System.Windows.Forms.ColorDialog();
			this.split.Panel1.SuspendLayout();
			this.split.Panel2.SuspendLayout();
			this.split.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// split
			// 
			resources.ApplyResources(this.split, "split");
			this.split.Name = "split";
			// 
			// split.Panel1
			// 
			resources.ApplyResources(this.split.Panel1, "split.Panel1");
			this.split.Panel1.Controls.Add(this.txMsg);
			// 
			// split.Panel2
			// 
			resources.ApplyResources(this.split.Panel2, "split.Panel2");
			this.split.Panel2.Controls.Add(this.txCmdOut);
			// 
			// txMsg
			// 
			resources.ApplyResources(this.txMsg, "txMsg");
			this.txMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(5)))), ((int)(((byte)(118)))));
			this.txMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txMsg.ForeColor = System.Drawing.SystemColors.Window;
			this.txMsg.Name = "txMsg";
			// 
			// txCmdOut
			// 
			resources.ApplyResources(this.txCmdOut, "txCmdOut");
			this.txCmdOut.Name = "txCmdOut";
			// 
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionToolStripMenuItem,
            this.fileToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// optionToolStripMenuItem
			// 
			resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
			this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backGroundColorToolStripMenuItem,
            this.fontSizeToolStripMenuItem});
			this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
			// 
			// backGroundColorToolStripMenuItem
			// 
			resources.ApplyResources(this.backGroundColorToolStripMenuItem, "backGroundColorToolStripMenuItem");
			this.backGroundColorToolStripMenuItem.Name = "backGroundColorToolStripMenuItem";
			this.backGroundColorToolStripMenuItem.Click += new System.EventHandler(this.EvBackColorChange);
			// 
			// fontSizeToolStripMenuItem
			// 
			resources.ApplyResources(this.fontSizeToolStripMenuItem, "fontSizeToolStripMenuItem");
			this.fontSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbxFont});
			this.fontSizeToolStripMenuItem.Name = "fontSizeToolStripMenuItem";
			// 
			// cmbxFont
			// 
			resources.ApplyResources(this.cmbxFont, "cmbxFont");
			this.cmbxFont.Items.AddRange(new object[] {
            resources.GetString("cmbxFont.Items"),
            resources.GetString("cmbxFont.Items1"),
            resources.GetString("cmbxFont.Items2"),
            resources.GetString("cmbxFont.Items3"),
            resources.GetString("cmbxFont.Items4")});
			this.cmbxFont.Name = "cmbxFont";
			this.cmbxFont.TextChanged += new System.EventHandler(this.CmbxFont_TextChanged);
			// 
			// fileToolStripMenuItem
			// 
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			// 
			// dlgColor
			// 
			this.dlgColor.FullOpen = true;
			// 
			// fmLog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.split);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "fmLog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmLog_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmLog_FormClosed);
			this.Shown += new System.EventHandler(this.FmLog_Shown);
			this.Move += new System.EventHandler(this.FmLog_Move);
			this.split.Panel1.ResumeLayout(false);
			this.split.Panel1.PerformLayout();
			this.split.Panel2.ResumeLayout(false);
			this.split.Panel2.PerformLayout();
			this.split.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
