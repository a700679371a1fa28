/*
 * A name dialog that writes <name>.xml into its folder. The file gets the current preset's text,
 * or an empty <Root /> when that preset file is missing. The dialog then closes with OK and
 * exposes the name.
 */
namespace Render
{
    /// <summary>
    /// Asks a name and creates that preset in Config/ (or, for frmAdvanceCreateConfig, in
    /// AdvanceConfig/) beside the exe as a copy of the current preset; ConfigName tells the caller.
    /// </summary>
    public class frmCreateConfig : Form
    {
        /// <summary>
        /// Set only after a file was written, and without the .xml extension; it stays null when
        /// the dialog is cancelled.
        /// </summary>
        public string ConfigName { get; private set; }

        protected readonly TextBox txtName = new TextBox { Location = new Point(12, 32), Width = 260 };
        private readonly string folder;
        private readonly string current;

        public frmCreateConfig(string current) : this("Config", current)
        {
        }

        /// <summary>
        /// folder is relative to the exe's folder; the public constructor passes Config and
        /// frmAdvanceCreateConfig passes AdvanceConfig.
        /// </summary>
        protected frmCreateConfig(string folder, string current)
        {
            this.folder = Path.Combine(Application.StartupPath, folder);
            this.current = current;
            Text = "Thêm cấu hình";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(284, 100);
            var btnCreate = new Button { Text = "Tạo", Location = new Point(116, 64) };
            var btnCancel = new Button { Text = "Huỷ", Location = new Point(197, 64), DialogResult = DialogResult.Cancel };
            btnCreate.Click += btnCreate_Click;
            Controls.AddRange(new Control[] { new Label { Text = "Tên cấu hình (từ " + current + ")", Location = new Point(12, 10), AutoSize = true }, txtName, btnCreate, btnCancel });
            AcceptButton = btnCreate;
            CancelButton = btnCancel;
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // A blank or all-space name does nothing and keeps the dialog open.
            if (name == "")
            {
                return;
            }
            string source = Path.Combine(folder, current);
            // An existing preset with the same name is overwritten without a prompt.
            File.WriteAllText(Path.Combine(folder, name + ".xml"), File.Exists(source) ? File.ReadAllText(source) : "<Root />");
            ConfigName = name;
            DialogResult = DialogResult.OK;
        }
    }
}
