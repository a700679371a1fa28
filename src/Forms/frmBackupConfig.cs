/*
 * A shared dialog base holds a zip path box, a picker that fills it, and a button that hands the
 * path to the action each subclass passes in. The backup subclass zips AdvanceConfig/ to that
 * path. Only when the action returns without throwing does the dialog close with OK.
 */
using System.IO.Compression;

namespace Render
{
    /// <summary>
    /// The archive path box, its "Chọn ..." picker and the action button that the backup and
    /// restore dialogs of AdvanceConfig/ share; archives go to BackupConfig/ beside the exe.
    /// </summary>
    public class frmArchiveConfig : Form
    {
        protected static readonly string configFolder = Path.Combine(Application.StartupPath, "AdvanceConfig");
        protected static readonly string backupFolder = Path.Combine(Application.StartupPath, "BackupConfig");
        protected readonly TextBox txtPath = new TextBox { Location = new Point(12, 12), Width = 300 };
        private readonly FileDialog picker;
        private readonly Action<string> action;

        protected frmArchiveConfig(string caption, FileDialog picker, Action<string> action)
        {
            this.picker = picker;
            this.action = action;
            Text = caption + " cấu hình";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(404, 76);
            picker.Filter = "Zip (*.zip)|*.zip";
            var btnPick = new Button { Text = "Chọn ...", Location = new Point(318, 11) };
            var btnRun = new Button { Text = caption, Location = new Point(318, 42) };
            btnPick.Click += btnPick_Click;
            btnRun.Click += btnRun_Click;
            Controls.AddRange(new Control[] { txtPath, btnPick, btnRun });
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            if (picker.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = picker.FileName;
            }
        }

        protected void btnRun_Click(object sender, EventArgs e)
        {
            // Any exception from the action, such as an unreadable archive, is shown under the
            // dialog's caption, and the dialog stays open so the path can be changed.
            try
            {
                action(txtPath.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Saves AdvanceConfig/ into a zip archive.
    /// </summary>
    public class frmBackupConfig : frmArchiveConfig
    {
        public frmBackupConfig() : base("Lưu trữ", new SaveFileDialog(), path =>
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // ZipFile.CreateFromDirectory throws when the target file exists, so an earlier
            // archive of that name is removed first; File.Delete does nothing when there is none.
            File.Delete(path);
            ZipFile.CreateFromDirectory(configFolder, path);
        })
        {
            // The yyyyMMdd_HHmmss stamp makes names sort in time order, which frmRestoreConfig
            // relies on when it offers the last name as the newest.
            txtPath.Text = Path.Combine(backupFolder, $"AdvanceConfig_{DateTime.Now:yyyyMMdd_HHmmss}.zip");
        }
    }
}
