// Tab "Tải lên tự động": updating the tool through the appcast.
using System.Reflection;
using AutoUpdaterDotNET;

namespace Render
{
    public partial class Main : Form
    {
        // The appcast is served beside the webhook, the tool's own server.
        private void btnUpdateTool_Click(object sender, EventArgs e)
        {
            // The stub's Start fetches the appcast on the calling thread and raises
            // CheckForUpdateEvent before returning, so the form stays busy during the fetch; a
            // trailing slash in txtWebhook yields a double slash.
            AutoUpdater.Start($"{txtWebhook.Text}/update.xml", Assembly.GetExecutingAssembly());
        }

        private void AutoUpdaterOnCheckForUpdateEvent(UpdateInfoEventArgs args)
        {
            // Error also covers a missing or malformed version element, since the stub parses that
            // version inside the same try as the fetch.
            if (args.Error != null)
            {
                MessageBox.Show("Không kiểm tra được bản cập nhật: " + args.Error.Message, "Cập nhật", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!args.IsUpdateAvailable)
            {
                MessageBox.Show($"Bạn đang dùng bản mới nhất ({args.InstalledVersion}).", "Cập nhật", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MessageBox.Show($"Có bản mới {args.CurrentVersion} (đang dùng {args.InstalledVersion}). Cập nhật ngay?", "Cập nhật",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    AutoUpdater.DownloadUpdate(args);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi tải bản cập nhật: " + ex.Message, "Cập nhật", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
