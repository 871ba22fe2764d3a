/*
 * Shows a fixed-size dialog with the program name, a version line from VersionInfo and an OK
 * button that returns DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace guidude {
    public class dlgHelp : Form {
        private Label lbName;
        private Label lbVersion;
        private Label lbComment;
        private Button btnOK;

        public dlgHelp() {
            InitializeComponent();
            // Runs after InitializeComponent, because lbVersion exists only once that method
            // creates it.
            lbVersion.Text = "Ver. " + VersionInfo.GetVersion();
        }

        private void InitializeComponent() {
            this.lbName = new Label();
            this.lbVersion = new Label();
            this.lbComment = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new Font("Arial", 14.25F, FontStyle.Bold);
            this.lbName.Location = new Point(20, 16);
            this.lbName.Name = "lbName";
            this.lbName.Text = "guidude";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new Point(22, 48);
            this.lbVersion.Name = "lbVersion";
            // 
            // lbComment
            // 
            this.lbComment.AutoSize = true;
            this.lbComment.Location = new Point(22, 72);
            this.lbComment.Name = "lbComment";
            this.lbComment.Text = "GUI for avrdude";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(172, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // dlgHelp
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(264, 138);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
