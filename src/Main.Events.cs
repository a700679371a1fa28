/*
 * Handles the main form's events. The Subcribe button starts a helper executable, and Exit ends
 * it, because it is kept in runningProcesses. Render configs are XML files in the Config and
 * AdvanceConfig folders; they are listed in combo boxes and loaded whenever the selection changes.
 * Auto-split runs a browser session over a list of videos on a background worker, with progress
 * counters that the stop branch also reads. One grid shows either channels or videos, and
 * btnAdd.Visible picks which; filtering, deleting and double-click actions all depend on that
 * mode. GetTopHeatmapMoments turns an SVG heatmap path into timestamps ranked by peak height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.WebSockets;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Render.Libs;
using StackExchange.Redis;

namespace Render
{
    public partial class Main : Form
    {
        /// <summary>
        /// The button caption decides the action. "Subcribe" starts subcribes.exe with no window
        /// and stores it in both processSubcribes and runningProcesses, so btnExit_Click can also
        /// end it. Any other caption asks for confirmation and then stops it.
        /// </summary>
        private void btnSubcribe_Click(object sender, EventArgs e)
        {
            if (btnSubcribe.Text == "Subcribe")
            {
                // A non-null processSubcribes means one was already started, so clicking again
                // with the start caption launches nothing.
                if (processSubcribes == null)
                {
                    processSubcribes = new Process();
                    processSubcribes.StartInfo.FileName = "subcribes.exe";
                    processSubcribes.StartInfo.CreateNoWindow = true;
                    processSubcribes.Start();
                    btnSubcribe.Text = "Stop";
                    btnSubcribe.ForeColor = Color.Red;
                    runningProcesses.Add(processSubcribes); // Lưu Process
                }
            }
            else
            {
                var result = MessageBox.Show("Do you want stop subcribe?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (processSubcribes != null)
                    {
                        // Kill() ends the process itself (net48 has no tree kill); one that exited on
                        // its own is not killed. WaitForExit blocks until it is gone, and only then
                        // are the field cleared and the caption reset.
                        if (!processSubcribes.HasExited)
                            processSubcribes.Kill();
                        processSubcribes.WaitForExit();
                        processSubcribes = null;
                        btnSubcribe.Text = "Subcribe";
                        btnSubcribe.ForeColor = Color.Black;
                        richLogs.Invoke(new Action(() => richLogs.AppendText("Stopped Server at PORT: " + txtPort.Text + Environment.NewLine)));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the topN strongest moments, sorted by time. The path's horizontal range is taken
        /// as 0 to 1000 units, and X is scaled to a share of the video duration. Each result pairs
        /// an "hh:mm:ss" time with an intensity rounded to two decimals.
        /// </summary>
        public static List<(string Time, double Intensity)> GetTopHeatmapMoments(string svgPath, double videoDurationSeconds, int topN = 10)
        {
            // Tách các số từ SVG path
            var matches = Regex.Matches(svgPath, @"-?[\d.]+");
            // The regex skips the letters of path commands, so only the numbers come out, in
            // order. Invariant culture keeps "." as the decimal separator on any system locale.
            var numbers = matches.Cast<Match>().Select(m => double.Parse(m.Value, CultureInfo.InvariantCulture)).ToList();

            // Ghép thành các điểm (x, y)
            var points = new List<(double X, double Y)>();
            // Consecutive numbers are paired as (x, y). With an odd count the last number is
            // dropped, for example 10 20 30 gives the single point (10, 20).
            for (int i = 0; i < numbers.Count - 1; i += 2)
            {
                points.Add((numbers[i], numbers[i + 1]));
            }

            // Nếu có giá trị âm (vượt lên trên), cần dịch toàn bộ Y lên >= 0
            double minY = points.Min(p => p.Y);
            // An empty or number-free path gives no points, and Min above then throws. Adding
            // |minY| makes the lowest Y zero. Every point moves by the same amount, so the ranking
            // does not change, only the reported values: Y values -5 and 10 become 0 and 15.
            if (minY < 0)
            {
                points = points.Select(p => (p.X, Y: p.Y + Math.Abs(minY))).ToList();
            }

            // SVG y grows downward, so the smallest Y marks the highest peak. Ascending order
            // followed by Take(topN) keeps the peaks, and the second OrderBy puts them back in
            // time order. Example: for a 600 s video, point (500, 3) maps to 300 s and comes out
            // as "00:05:00" with intensity 3.
            return points
                .Where(p => p.X >= 0 && p.X <= 1000)
                .Select(p => (Time: p.X / 1000.0 * videoDurationSeconds, Intensity: p.Y))
                .OrderBy(p => p.Intensity)
                .Take(topN)
                .OrderBy(p => p.Time)
                .Select(p => (
                    Time: TimeSpan.FromSeconds(p.Time).ToString(@"hh\:mm\:ss"),
                    Intensity: Math.Round(p.Intensity, 2)
                ))
                .ToList();
        }

        /// <summary>
        /// Casting TotalHours keeps hours counting past a day instead of rolling over: 3725 s gives
        /// "1:02:05" and 90000 s gives "25:00:00".
        /// </summary>
        public static string FormatTime(double seconds)
        {
            TimeSpan ts = TimeSpan.FromSeconds(seconds);
            return $"{(int)ts.TotalHours}:{ts.Minutes:D2}:{ts.Seconds:D2}";
        }

        /// <summary>
        /// After confirmation, ends every tracked process tree, clears the list and exits the
        /// application.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("Are you sure you want to exit?", "Confirm Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                foreach (var proc in runningProcesses)
                {
                    // The try sits inside the loop so that a process that cannot be queried or
                    // killed does not stop the rest from being ended.
                    try
                    {
                        if (!proc.HasExited)
                        {
                            proc.Kill();
                            proc.WaitForExit();
                        }
                    }
                    catch { }
                }
                runningProcesses.Clear();
                Application.Exit();
            }
        }
        /// <summary>
        /// If the dialog is cancelled, panelBackground keeps its current color.
        /// </summary>
        private void btnBackground_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Lấy màu người dùng chọn
                    Color selectedColor = colorDialog.Color;

                    // Đổi màu nền của form (hoặc control bạn muốn)
                    panelBackground.BackColor = selectedColor;
                }
            }
        }
        /// <summary>
        /// Double-clicking the title box empties it.
        /// </summary>
        private void txtTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            txtTitle.Text = "";
        }

        /// <summary>
        /// Opens the config dialog modally, seeded with the current selection. Its close handler
        /// then adds whatever name the dialog reports.
        /// </summary>
        private void btnCreateConfig_Click(object sender, EventArgs e)
        {
            Form frm = new frmCreateConfig(cbbSelectConfig.Text);
            frm.FormClosed += FormCreateConfig_FormClosed;
            frm.ShowDialog();
        }
        private void FormCreateConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender is frmCreateConfig frm)
            {
                string configName = frm.ConfigName;
                if (!string.IsNullOrEmpty(configName))
                {
                    // ".xml" is appended so the entry matches the file names in the Config folder.
                    // Selecting it raises SelectedValueChanged, which loads it through
                    // LoadConfigRender. A name that is already listed is added a second time.
                    cbbSelectConfig.Invoke(new Action(() => cbbSelectConfig.Items.Add(configName + ".xml")));
                    cbbSelectConfig.SelectedItem = configName + ".xml";
                    cbbSelectConfig.AutoCompleteSource = AutoCompleteSource.ListItems; // tự động chọn nếu trùng
                }
            }
        }

        private void cbbSelectConfig_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every selection change, including changes made in code, reloads the render settings
            // from the named file.
            LoadConfigRender(cbbSelectConfig.Text);
        }

        /// <summary>
        /// After confirmation, deletes the selected file from the Config folder under the startup
        /// directory. If the file is missing, nothing happens. If the delete fails, the error is
        /// shown and the list entry stays.
        /// </summary>
        private void btnDeleteConfig_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show($"Are you sure you want to delete this item?",
                                         "Confirm Delete",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                string baseDir = Application.StartupPath;
                string filePath = baseDir + "\\Config\\" + cbbSelectConfig.Text;
                if (System.IO.File.Exists(filePath))
                {
                    try
                    {
                        System.IO.File.Delete(filePath);
                        cbbSelectConfig.Items.Remove(cbbSelectConfig.Text);
                        // Clearing the selection stops the deleted name from showing as current.
                        cbbSelectConfig.SelectedIndex = -1;
                        MessageBox.Show("File deleted.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Failed to delete file.\nError: {ex.Message}", "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The work runs on a BackgroundWorker thread, and the button caption chooses the branch.
        /// The start branch works through the list in one pass until the stop branch, which closes
        /// the shared browser session, has put the start caption back. The worker thread changes
        /// the button through Invoke.
        /// </summary>
        private void btnAutoSplit_Click(object sender, EventArgs e)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                if (btnAutoSplit.Text == "Start Split")
                {
                    splitAuto = new Libs.SeleniumAuto("http://" + txtPortGPM.Text, txtGpmLogin.Text);
                    List<string> lst = HelperCommon.GetContentRichtext(richVideoSplit);
                    // totalVideoSplit and currentVideoSplit are fields shared with the stop
                    // branch, so it can report how far the run got. Both branches reset them to
                    // zero at the end.
                    totalVideoSplit = lst.Count;
                    btnAutoSplit.Invoke(new Action(() =>
                    {
                        btnAutoSplit.Text = "Stop Split";
                        btnAutoSplit.ForeColor = Color.Red;
                    }));
                    foreach (var video in lst)
                    {
                        // The stop branch has closed the session and reset the counters.
                        if (btnAutoSplit.Text != "Stop Split")
                        {
                            return;
                        }
                        currentVideoSplit++;
                        lbStatusAutoSplit.Invoke(new Action(() => lbStatusAutoSplit.Text = $"Running: {currentVideoSplit}/{totalVideoSplit}"));
                        // Videos are handled one at a time, with output going to richVideoOut.
                        // The three numeric settings are passed as ints. With five videos, the
                        // third shows "Running: 3/5".
                        splitAuto.GetSplitInfo(video, richVideoOut, cbbTypeSplit.Text, txtDurationSplit.Text, int.Parse(numSplitAuto.Value.ToString()), int.Parse(numCutForward.Value.ToString()), int.Parse(numIgnore.Value.ToString()));
                        // There is a one-second pause between videos and another before the
                        // session is closed.
                        Thread.Sleep(1000);
                    }
                    Thread.Sleep(1000);
                    splitAuto.QuiteAuto();
                    btnAutoSplit.Invoke(new Action(() =>
                    {
                        btnAutoSplit.Text = "Start Split";
                        btnAutoSplit.ForeColor = Color.Black;
                    }));
                    lbStatusAutoSplit.Invoke(new Action(() => lbStatusAutoSplit.Text = $"Finish: {currentVideoSplit}/{totalVideoSplit}"));
                    totalVideoSplit = 0;
                    currentVideoSplit = 0;
                }
                else if (btnAutoSplit.Text == "Stop Split")
                {
                    btnAutoSplit.Invoke(new Action(() =>
                    {
                        btnAutoSplit.Text = "Start Split";
                        btnAutoSplit.ForeColor = Color.Black;
                    }));
                    splitAuto.QuiteAuto();
                    lbStatusAutoSplit.Invoke(new Action(() => lbStatusAutoSplit.Text = $"Finish: {currentVideoSplit}/{totalVideoSplit}"));
                    totalVideoSplit = 0;
                    currentVideoSplit = 0;
                }
            };
            // Runs after either branch finishes and appends a line to richLogs. A branch that
            // failed has its error logged first, and the button and counters are reset.
            worker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                {
                    btnAutoSplit.Text = "Start Split";
                    btnAutoSplit.ForeColor = Color.Black;
                    totalVideoSplit = 0;
                    currentVideoSplit = 0;
                    richLogs.AppendText("Lỗi: " + e.Error.Message + Environment.NewLine);
                }
                richLogs.Invoke(new Action(() => richLogs.AppendText("Finish AutoSplit" + Environment.NewLine)));
            };
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// When the add-profile dialog closes, FrmInfo_FormClosed reloads the channel list.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Form frm = new frmAddProfile();
            frm.FormClosed += FrmInfo_FormClosed;
            frm.ShowDialog();
        }
        private void FrmInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // frmInfo bạn double click từ form nào thì hàm đó sẽ xử lý reload
            SelectDataChannel();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            SelectDataChannel();
        }

        private void dgvProfile_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

        }

        private void dgvProfile_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Only the link_video column colors a row, and it colors the whole row. "OK" gives light
        /// green, "Not Found" gives yellow, a value starting with "http" gives light coral, and
        /// anything else gives the grid default. Comparisons ignore case and surrounding spaces. A
        /// null cell leaves the row style as it was.
        /// </summary>
        private void dgvProfile_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgvProfile.Columns[e.ColumnIndex].Name == "link_video")
            {
                if (e.Value != null)
                {
                    string value = e.Value.ToString().Trim();
                    int rowIndex = e.RowIndex;

                    if (value.Equals("OK", StringComparison.OrdinalIgnoreCase))
                    {
                        dgvProfile.Rows[rowIndex].DefaultCellStyle.BackColor = Color.LightGreen;
                        dgvProfile.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (value.Equals("Not Found", StringComparison.OrdinalIgnoreCase))
                    {
                        dgvProfile.Rows[rowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                        dgvProfile.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else if (value.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                    {
                        dgvProfile.Rows[rowIndex].DefaultCellStyle.BackColor = Color.LightCoral;
                        dgvProfile.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
                    }
                    else
                    {
                        dgvProfile.Rows[rowIndex].DefaultCellStyle.BackColor = dgvProfile.DefaultCellStyle.BackColor;
                        dgvProfile.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
                    }

                }
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {

            if (dgvProfile.DataSource is not BindingSource bindingSource) return;
            // btnAdd.Visible marks the channel view, the same test btnDeleteProfile_Click uses,
            // and it decides which columns are searched.
            if (btnAdd.Visible)
            {
                // Doubling single quotes keeps the keyword inside the RowFilter string literal, so
                // "it's" becomes "it''s"; the LIKE wildcards and brackets are bracketed, so "a[*"
                // is searched as written: "a[[][*]".
                string keyword = Regex.Replace(txtFilter.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]");

                // Empty or whitespace-only text removes the filter and shows every row.
                if (string.IsNullOrWhiteSpace(keyword))
                {
                    bindingSource.Filter = null;
                }
                else
                {
                    //Filter theo Tiktok
                    string filter = $"name_group LIKE '%{keyword}%' OR " +
                                    $"profile_gologin LIKE '%{keyword}%' OR " +
                                    $"username_tiktok LIKE '%{keyword}%' OR " +
                                    $"note LIKE '%{keyword}%' OR " +
                                    $"proxy LIKE '%{keyword}%' OR " +
                                    $"code_tiktok LIKE '%{keyword}%'";

                    // A row matches when any listed column contains the keyword. Every listed
                    // column must exist in the bound table for the filter expression to be
                    // accepted.
                    bindingSource.Filter = filter;
                }
            }
            else
            {
                string keyword = Regex.Replace(txtFilter.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]");

                if (string.IsNullOrWhiteSpace(keyword))
                {
                    bindingSource.Filter = null;
                }
                else
                {
                    //Filter theo Youtube
                    string filter = $"video_youtube LIKE '%{keyword}%' OR " +
                                    $"link_tiktok LIKE '%{keyword}%' OR " +
                                    $"code_tiktok LIKE '%{keyword}%' OR " +
                                    $"proxy LIKE '%{keyword}%' OR " +
                                    $"status LIKE '%{keyword}%' OR " +
                                    $"name_group LIKE '%{keyword}%'";

                    bindingSource.Filter = filter;
                }
            }
        }

        /// <summary>
        /// Header clicks have negative indexes and are ignored. The column name picks the action,
        /// and each action runs on its own BackgroundWorker.
        /// </summary>
        private void dgvProfile_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                var cellValue = dgvProfile.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                var columnName = dgvProfile.Columns[e.ColumnIndex].Name; // Lấy tên cột

                // The username is appended to the TikTok profile address.
                if (columnName == "username_tiktok")
                {
                    var worker = new BackgroundWorker();
                    worker.DoWork += (s, e1) =>
                    {

                        var row = dgvProfile.Rows[e.RowIndex];
                        var userTiktok = row.Cells["username_tiktok"].Value.ToString();
                        if (!string.IsNullOrEmpty(userTiktok))
                        {
                            //Mở Link User tiktok
                            string link = $"https://www.tiktok.com/@" + userTiktok;
                            try
                            {
                                // UseShellExecute lets the OS open the URL in the default
                                // browser. In .NET it defaults to false, and starting a URL
                                // without it fails. Any error is dropped.
                                var psi = new ProcessStartInfo(link)
                                {
                                    UseShellExecute = true
                                };
                                Process.Start(psi);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    };
                    worker.RunWorkerCompleted += (s, e1) =>
                    {

                    };

                    worker.RunWorkerAsync();
                }
                else if (columnName == "link_tiktok")
                {
                    var worker = new BackgroundWorker();
                    worker.DoWork += (s, e1) =>
                    {

                        var row = dgvProfile.Rows[e.RowIndex];
                        var linkTiktok = row.Cells["link_tiktok"].Value.ToString();
                        if (!string.IsNullOrEmpty(linkTiktok))
                        {
                            //Mở Link Tiktok
                            string link = linkTiktok ?? "";
                            try
                            {
                                var psi = new ProcessStartInfo(link)
                                {
                                    UseShellExecute = true
                                };
                                Process.Start(psi);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    };
                    worker.RunWorkerCompleted += (s, e1) =>
                    {

                    };

                    worker.RunWorkerAsync();
                }
                else if (columnName == "link_video")
                {
                    var worker = new BackgroundWorker();
                    worker.DoWork += (s, e1) =>
                    {

                        var row = dgvProfile.Rows[e.RowIndex];
                        var linkVideo = row.Cells["link_video"].Value.ToString();
                        if (!string.IsNullOrEmpty(linkVideo))
                        {
                            //Mở link Youtube
                            string link = linkVideo ?? "";
                            // Only values starting with "http" are opened, so status texts such as
                            // "OK" or "Not Found" are ignored.
                            if (link.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                            {
                                try
                                {
                                    var psi = new ProcessStartInfo(link)
                                    {
                                        UseShellExecute = true
                                    };
                                    Process.Start(psi);
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                    };
                    worker.RunWorkerCompleted += (s, e1) =>
                    {

                    };

                    worker.RunWorkerAsync();
                }
                else if (columnName == "video_youtube")
                {
                    var worker = new BackgroundWorker();
                    worker.DoWork += (s, e1) =>
                    {

                        var row = dgvProfile.Rows[e.RowIndex];
                        var linkVideo = row.Cells["video_youtube"].Value.ToString();
                        if (!string.IsNullOrEmpty(linkVideo))
                        {
                            //Mở link Youtube
                            string link = "https://www.youtube.com/watch?v=" + linkVideo;
                            try
                            {
                                var psi = new ProcessStartInfo(link)
                                {
                                    UseShellExecute = true
                                };
                                Process.Start(psi);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    };
                    worker.RunWorkerCompleted += (s, e1) =>
                    {

                    };

                    worker.RunWorkerAsync();
                }
                else if (columnName == "profile_gologin")
                {
                    var worker = new BackgroundWorker();
                    // Because this lambda is async, DoWork returns at the first await. The worker
                    // therefore reports completion before the request finishes.
                    worker.DoWork += async (s, e1) =>
                    {

                        var row = dgvProfile.Rows[e.RowIndex];
                        var profileTiktok = row.Cells["profile_gologin"].Value.ToString();
                        if (!string.IsNullOrEmpty(profileTiktok))
                        {
                            // Passes an object holding the cell's profile id to
                            // WebScraper.SendPostRequestAsync for a local service on port 3000.
                            // The response, or a failure line when it is null, is only written to
                            // the console.
                            var apiUrl = "http://localhost:3000/profiles/launch";
                            var dataToSend = new { profileId = profileTiktok };

                            var response = await WebScraper.SendPostRequestAsync(apiUrl, dataToSend);

                            // In kết quả trả về
                            if (response != null)
                            {
                                Console.WriteLine("\n--- Phản hồi từ Server ---");
                                Console.WriteLine(response);
                            }
                            else
                            {
                                Console.WriteLine("\nGửi yêu cầu thất bại.");
                            }
                        }
                    };
                    worker.RunWorkerCompleted += (s, e1) =>
                    {

                    };

                    worker.RunWorkerAsync();
                }

            }
        }
        /// <summary>
        /// When the edit form closes, the channel grid is reloaded.
        /// </summary>
        private void EditFrom_FormClosed(object sender, FormClosedEventArgs e)
        {
            // frmInfo bạn double click từ form nào thì hàm đó sẽ xử lý reload
            SelectDataChannel();      
        }
        /// <summary>
        /// Deletes the selected rows from data.db. In video view it deletes from the videos table
        /// by id_video; in channel view, from channels by id_channel. Rows with an empty id are
        /// skipped. Each row gets its own Delete call with the id passed as a parameter, and the
        /// matching grid is reloaded afterwards.
        /// </summary>
        private void btnDeleteProfile_Click(object sender, EventArgs e)
        {

            List<string> list = new List<string>();
            SqliteHelper sql = new SqliteHelper("data.db");
            if (!btnAdd.Visible)//Video
            {
                foreach (DataGridViewRow row in dgvProfile.SelectedRows)
                {
                    string id = row.Cells["id_video"].Value?.ToString();
                    if (!string.IsNullOrEmpty(id))
                    {
                        string whereClause = $"id_video = @id_video";
                        Dictionary<string, object> whereParams = new Dictionary<string, object>
                        {
                            { "id_video", row.Cells["id_video"].Value.ToString() }
                        };
                        sql.Delete("videos", whereClause, whereParams);
                    }
                }
                SelectDataVideo();
            }
            else//Channel
            {
                foreach (DataGridViewRow row in dgvProfile.SelectedRows)
                {
                    string id = row.Cells["id_channel"].Value?.ToString();
                    if (!string.IsNullOrEmpty(id))
                    {
                        string whereClause = $"id_channel = @id_channel";
                        Dictionary<string, object> whereParams = new Dictionary<string, object>
                        {
                            { "id_channel", row.Cells["id_channel"].Value.ToString() }
                        };
                        sql.Delete("channels", whereClause, whereParams);
                    }
                }
                SelectDataChannel();
            }
        }

        /// <summary>
        /// Works like the basic config flow: a modal dialog whose close handler adds the reported
        /// name to cbbAdvanceConfig.
        /// </summary>
        private void btnAdvanceAddConfig_Click(object sender, EventArgs e)
        {
            Form frm = new frmAdvanceCreateConfig(cbbAdvanceConfig.Text);

            frm.FormClosed += frmAdvanceCreateConfig_FormClosed;
            frm.ShowDialog();
        }

        private void frmAdvanceCreateConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender is frmAdvanceCreateConfig frm)
            {
                string configName = frm.ConfigName;
                if (!string.IsNullOrEmpty(configName))
                {
                    // ".xml" is appended to match the AdvanceConfig file names. Selecting the
                    // entry loads it through LoadAdvanceConfigRender, and a name already listed is
                    // added again.
                    cbbAdvanceConfig.Invoke(new Action(() => cbbAdvanceConfig.Items.Add(configName + ".xml")));
                    cbbAdvanceConfig.SelectedItem = configName + ".xml";
                    cbbAdvanceConfig.AutoCompleteSource = AutoCompleteSource.ListItems; // tự động chọn nếu trùng
                }
            }
        }

        private void btnAdvanceSaveConfig_Click(object sender, EventArgs e)
        {
            // Saves only when a config name is entered or selected; with an empty box nothing is
            // written.
            if (cbbAdvanceConfig.Text != "")
            {
                SaveAdvanceConfigRender(cbbAdvanceConfig.Text);
            }
        }

        /// <summary>
        /// The same confirm-and-delete flow as btnDeleteConfig_Click, applied to the AdvanceConfig
        /// folder.
        /// </summary>
        private void btnAdvanceDeleteConfig_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show($"Are you sure you want to delete this item?",
                                         "Confirm Delete",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                string baseDir = Application.StartupPath;
                string filePath = baseDir + "\\AdvanceConfig\\" + cbbAdvanceConfig.Text;
                if (System.IO.File.Exists(filePath))
                {
                    try
                    {
                        System.IO.File.Delete(filePath);
                        cbbAdvanceConfig.Items.Remove(cbbAdvanceConfig.Text);
                        cbbAdvanceConfig.SelectedIndex = -1;
                        MessageBox.Show("File deleted.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Failed to delete file.\nError: {ex.Message}", "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void cbbAdvanceConfig_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any selection change, including one made in code, reloads the advanced render
            // settings.
            LoadAdvanceConfigRender(cbbAdvanceConfig.Text);
        }

        /// <summary>
        /// If the dialog is cancelled, panelAdvanceTitle keeps its color.
        /// </summary>
        private void btnAdvanceTitle_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Lấy màu người dùng chọn
                    Color selectedColor = colorDialog.Color;

                    // Đổi màu nền của form (hoặc control bạn muốn)
                    panelAdvanceTitle.BackColor = selectedColor;
                }
            }
        }

        /// <summary>
        /// If the dialog is cancelled, panelAdvanceBorderTitle keeps its color.
        /// </summary>
        private void btnAdvanceBorderTitle_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    // Lấy màu người dùng chọn
                    Color selectedColor = colorDialog.Color;

                    // Đổi màu nền của form (hoặc control bạn muốn)
                    panelAdvanceBorderTitle.BackColor = selectedColor;
                }
            }
        }

        /// <summary>
        /// The chosen folder goes into txtAdvanceInput, which CreateFolder uses as its base.
        /// Cancelling keeps the current text.
        /// </summary>
        private void btnAdvanceInput_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {

                string selectedPath = folderDialog.SelectedPath;

                // Hiển thị đường dẫn trong TextBox
                txtAdvanceInput.Text = selectedPath;

            }
        }

        /// <summary>
        /// Makes sure the title, preview and render subfolders exist under the input folder, and
        /// leaves existing ones alone. CreateDirectory also creates any missing parent folders.
        /// With an empty input box the paths start with "\", which resolves against the root of the
        /// current drive.
        /// </summary>
        private void CreateFolder() {
            string title_path = txtAdvanceInput.Text + "\\" + "title";
            string preview_path = txtAdvanceInput.Text + "\\" + "preview";
            string render_path = txtAdvanceInput.Text + "\\" + "render";

            if (!Directory.Exists(title_path))
            {
                Directory.CreateDirectory(title_path);
            }
            if (!Directory.Exists(preview_path))
            {
                Directory.CreateDirectory(preview_path);
            }
            if (!Directory.Exists(render_path))
            {
                Directory.CreateDirectory(render_path);
            }

        }

        private void btnCreateFolder_Click(object sender, EventArgs e)
        {
            
        }
    }
}
