/*
 * The auto-render grid: one row per received video, keyed by the idVideo column. VideoInfo is
 * the record the webhook sends as JSON and the feed builds; every grid call may come from a
 * worker thread and is run on the grid's UI thread.
 */
namespace Render.Libs
{
    public static class HelperDatagridview
    {
        public class VideoInfo
        {
            public string ChannelTiktok { get; set; }
            public string IdVideo { get; set; }
            public string TitleVideo { get; set; }
            public string Mobile { get; set; }
            public string DurationVideo { get; set; }
            public string RenderStatus { get; set; }
            public string DownloadStatus { get; set; }
            public string UploadStatus { get; set; }
            public string SplitStatus { get; set; }
            public string DatePublish { get; set; }
            public string Ignore { get; set; }
            public string IpMobile { get; set; }
        }

        private static readonly (string Name, string Header)[] Columns =
        {
            ("channelTiktok", "Kênh"),
            ("idVideo", "Mã video"),
            ("titleVideo", "Tiêu đề"),
            ("durationVideo", "Thời lượng"),
            ("downloadStatus", "Tải xuống"),
            ("splitStatus", "Cắt"),
            ("renderStatus", "Xuất"),
            ("uploadStatus", "Tải lên"),
            ("datePublish", "Ngày"),
        };

        private static void OnUiThread(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        public static void InitDgvAutoRender(DataGridView dgv)
        {
            dgv.Columns.Clear();
            foreach (var (name, header) in Columns)
            {
                dgv.Columns.Add(name, header);
            }
            dgv.AllowUserToAddRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public static bool VideoIdExists(DataGridView dgv, string idVideo)
        {
            bool exists = false;
            OnUiThread(dgv, () => exists = dgv.Rows.Cast<DataGridViewRow>()
                .Any(r => r.Cells["idVideo"].Value?.ToString() == idVideo));
            return exists;
        }

        public static void AddRow(DataGridView dgv, VideoInfo video)
        {
            OnUiThread(dgv, () => dgv.Rows.Add(video.ChannelTiktok, video.IdVideo, video.TitleVideo, video.DurationVideo,
                video.DownloadStatus, video.SplitStatus, video.RenderStatus, video.UploadStatus, video.DatePublish));
        }

        // Sets one cell (a status column) of the video's row; a row no longer there is left alone.
        public static void UpdateCell(DataGridView dgv, string idVideo, string column, string value)
        {
            OnUiThread(dgv, () =>
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Cells["idVideo"].Value?.ToString() == idVideo)
                    {
                        row.Cells[column].Value = value;
                    }
                }
            });
        }
    }
}
