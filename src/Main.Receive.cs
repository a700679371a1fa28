// Tab "Nhận video mới": the receiver and upload server processes and their settings.
using System.Diagnostics;

namespace Render
{
    public partial class Main : Form
    {
        private void ExternalProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null line marks the end of the stream.
            if (!string.IsNullOrEmpty(e.Data))
            {
                LogMessage(e.Data);
            }
        }

        private void ExternalProcess_Exited(object sender, EventArgs e)
        {
            LogMessage("Tiến trình đã kết thúc.");
        }

        /// <summary>
        /// Appends a line to richLogSubcribe; output and exit events arrive on pool threads.
        /// </summary>
        private void LogMessage(string message)
        {
            if (richLogSubcribe.InvokeRequired)
            {
                richLogSubcribe.BeginInvoke(new Action(() => LogMessage(message)));
                return;
            }
            richLogSubcribe.AppendText(message + Environment.NewLine);
        }

        /// <summary>
        /// Starts or stops the upload server Subcribe\upload.exe as btnStartNewVideo_Click does
        /// the receiver.
        /// </summary>
        private async void btnStartUpload_Click(object sender, EventArgs e)
        {
            if (!_isProcessRunningUpload)
            {
                _externalProcessUpload = StartExternalProcess(@"\Subcribe\upload.exe", btnStartUpload, "Dừng Server Upload");
                _isProcessRunningUpload = _externalProcessUpload != null;
            }
            else
            {
                await StopExternalProcessAsync(_externalProcessUpload, @"\Subcribe\upload.exe", btnStartUpload, "Bắt đầu Server Upload");
                _isProcessRunningUpload = false;
            }
        }

        private void btnSaveConfigSubcribe_Click(object sender, EventArgs e)
        {
            SaveConfigSubcribe();
        }

        /// <summary>
        /// Lists the locations that the ExpressVPN command line in txtFolderExpress knows and puts
        /// the checked ones into txtCountry, comma-separated: the countries the receiver changes
        /// between every numRotationVpn videos.
        /// </summary>
        private void btnSelectCountry_Click(object sender, EventArgs e)
        {
            List<string> locations;
            try
            {
                var psi = new ProcessStartInfo(Path.Combine(txtFolderExpress.Text, "ExpressVPN.CLI.exe"), "list")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = System.Text.Encoding.UTF8
                };
                using (var process = Process.Start(psi))
                {
                    locations = process.StandardOutput.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToList();
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi đọc danh sách quốc gia của ExpressVPN: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var chosen = txtCountry.Text.Split(',').Select(c => c.Trim()).ToList();
            using (var form = new Form { Text = "Chọn quốc gia", ClientSize = new Size(300, 360), StartPosition = FormStartPosition.CenterParent })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (var location in locations)
                {
                    list.Items.Add(location, chosen.Contains(location));
                }
                var ok = new Button { Text = "Chọn", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    txtCountry.Text = string.Join(",", list.CheckedItems.Cast<string>());
                }
            }
        }

        /// <summary>
        /// "Quản lí tải lên" shows data.db as it is when the tab is opened, in the list (channels
        /// or videos) that its buttons last chose.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage3)
            {
                if (btnAdd.Visible) SelectDataChannel(); else SelectDataVideo();
            }
        }
    }
}
