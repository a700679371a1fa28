/*
 * Runs the form's batch video work and its setup. The Start button starts a background loop over
 * the lines of the video list. For each line it downloads the video into a folder named after the
 * id inside the input folder, moves the file up a level, then cuts and renders it through
 * Libs.RenderFfmpeg, depending on the chosen action. The loop, the Stop path and the renderer
 * share the isCancelled flag and the runningProcesses list, so Stop can end both the loop and the
 * external processes. Main_Load fills the lists, fonts and configs, and the two data views bind
 * SQLite query results to dgvProfile through the bs field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using StackExchange.Redis;

namespace Render
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// The same button starts and stops: each click makes a new worker, and its DoWork reads
        /// the button text to decide. A click while the text is "Stop" runs a second worker that
        /// only sets isCancelled, kills the tracked processes and resets the button. That worker
        /// has its own counters, so its completion reports Finish (0/0).
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Both counters are captured by the DoWork and RunWorkerCompleted lambdas of this
            // click only; DoWork advances them and the completion handler reports and clears them.
            int total_item = 0;
            int count = 0;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, c) =>
            {

                // The renderer gets the log box, the shared process list and a delegate that reads
                // isCancelled each time it is called, so it sees a later Stop rather than the
                // value at construction.
                Libs.RenderFfmpeg renderVideo = new Libs.RenderFfmpeg(richLogs, runningProcesses, () => isCancelled);
                // The text is read on the worker thread; "Start" begins a run and any other text
                // is handled as a stop request.
                if (btnStart.Text == "Start")
                {
                    // Cleared before the loop, so a flag left set by an earlier Stop does not end
                    // this run at its first check.
                    isCancelled = false;
                    // DoWork runs on a pool thread, so the button is changed through Invoke.
                    btnStart.Invoke(new Action(() =>
                    {
                        btnStart.Text = "Stop";
                        btnStart.ForeColor = Color.Red;
                    }));


                    // Each entry of this list is one item; the loop also checks isCancelled at the
                    // start of each item and between the download, cut and render steps.
                    List<string> listVideoId = Libs.HelperCommon.GetContentRichtext(richListVideo);
                    total_item = listVideoId.Count;
                    foreach (string idvidd in listVideoId)
                    {
                        if (isCancelled) { break; }
                        string idvid = "";
                        // A line holding a bar keeps only the text before the first bar as the id,
                        // e.g. "abc123|xyz" gives "abc123"; a line with no bar is used whole.
                        if (idvidd.Contains("|"))
                        {
                            var parts = idvidd.Split('|');
                            idvid = parts[0];

                        }
                        else
                        {
                            idvid = idvidd;
                        }

                        // Each id gets its own download folder, e.g. input "D:\in" and id "abc"
                        // give "D:\in\abc"; the finished file is later moved into "D:\in" and this
                        // folder removed.
                        string idvidInput = txtInputRender.Text + "\\" + idvid;
                        // Re-read for every item, so changing the action during a run changes what
                        // the next item does.
                        string Action = cbbActions.Text;
                        UpdateStatus("Running ...");
                        if (Action == "Download")
                        {

                            if (isCancelled) { break; }
                            count++;
                            UpdateStatus($"Running ({count}/{total_item})");
                            // The downloaded file is found afterwards by scanning idvidInput with
                            // GetFileFolderDownload, after a 2 s pause.
                            string fileDownload = renderVideo.Download($"https://youtube.com/watch?v={idvid}", idvidInput);
                            Thread.Sleep(2000);
                            var fileName = GetFileFolderDownload(idvidInput);
                            // An empty name means nothing usable was found in the folder, so the
                            // folder is removed and this item ends.
                            if (fileName == "")
                            {
                                ForceDeleteDirectory(idvidInput);
                            }
                            else
                            {
                                try
                                {
                                    // The move is done only when the file is present; if the move
                                    // throws, the error is logged and the id folder is kept,
                                    // because the delete comes after the move inside the try.
                                    if (System.IO.File.Exists(idvidInput + "\\" + fileName))
                                    {
                                        System.IO.File.Move(idvidInput + "\\" + fileName, txtInputRender.Text + "\\" + fileName);
                                        ForceDeleteDirectory(idvidInput);

                                    }

                                }
                                catch (Exception ex)
                                {
                                    Logs("Error: " + ex.Message);
                                }
                            }
                            // A fixed 10 s pause between downloads, on top of the numSleep pause
                            // at the end of the item.
                            Thread.Sleep(10000);


                        }
                        else if (Action == "Render")
                        {
                            if (isCancelled) { break; }

                            // Render does not use the ids: it takes every file in the input
                            // folder, and total_item becomes the file count so the status shows
                            // progress over files.
                            var files = Directory.GetFiles(txtInputRender.Text, "*");
                            total_item = files.Length;
                            foreach (var file in files)
                            {
                                count++;
                                UpdateStatus($"Running ({count}/{total_item})");
                                // Each file is cut first with the split points, split mode (Part
                                // or Durations) and split value, then rendered with every overlay
                                // setting read from the form, numbers passed as strings and
                                // colours taken from the panels.
                                renderVideo.CutVideo(file, txtSplit.Text, cbbSplit.Text, numValueSplit.Value.ToString());
                                renderVideo.RenderVideo(file, false, txtOutputRender.Text, txtCropVideo.Text, numFps.Value.ToString(), txtScaleVideo.Text, numSpeed.Value.ToString(), txtTitle.Text, cbbTitleSelectFont.Text, chkSendPhone.Checked, cbbPartFont.Text, numSplit.Value.ToString(), chkHideBox.Checked, txtPartName.Text, numPartSize.Value.ToString(), panelPartFontColor.BackColor, numPartBoderW.Value.ToString(), panelPartBorderColor.BackColor, panelPartBoxColor.BackColor, numBoxW.Value.ToString(), numPartPosition.Value.ToString(), numTitleSize.Value.ToString(), panelFontColor.BackColor, numTitleBorderw.Value.ToString(), panelTitleBorderColor.BackColor, numTitlePosition.Value.ToString(), numTitleSpace.Value.ToString(), chkHidePart.Checked, panelBackground.BackColor, txtIpPhone.Text);
                                Thread.Sleep(1);
                            }


                            // The rended working folder inside the input folder is removed once
                            // every file is done.
                            ForceDeleteDirectory(txtInputRender.Text + "\\rended");
                            // Leaves the outer loop after one pass over the folder, so Render runs
                            // once however many lines the list has, and skips the numSleep pause.
                            // With an empty list the loop body never runs and nothing is rendered.
                            break;




                        }
                        else if (Action == "Download-Render")
                        {

                            if (isCancelled) { break; }
                            count++;
                            var idvidyt = "";
                            if (idvidd.Contains("|"))
                            {
                                var parts = idvidd.Split('|');
                                idvidyt = parts[0];

                            }
                            else
                            {
                                idvidyt = idvidd;
                            }
                            UpdateStatus($"Running ({count}/{total_item})");
                            // Same download and move steps as Download, except that a missing file
                            // or a failed move skips to the next item instead of going on to cut
                            // and render.
                            string fileDownload = renderVideo.Download($"https://youtube.com/watch?v={idvidyt}", idvidInput);
                            Thread.Sleep(2000);

                            if (isCancelled) { break; }
                            var fileName = GetFileFolderDownload(idvidInput);
                            // With no downloaded file, or one that could not be moved, the item is
                            // skipped instead of cutting and rendering a path that isn't there.
                            if (fileName == "")
                            {
                                ForceDeleteDirectory(idvidInput);
                                // continue also skips the status update and the numSleep pause at
                                // the end of the item.
                                continue;
                            }
                            else
                            {
                                try
                                {
                                    if (System.IO.File.Exists(idvidInput + "\\" + fileName))
                                    {
                                        System.IO.File.Move(idvidInput + "\\" + fileName, txtInputRender.Text + "\\" + fileName);
                                        ForceDeleteDirectory(idvidInput);

                                    }

                                }
                                catch (Exception ex)
                                {
                                    Logs("Error: " + ex.Message);
                                    continue;
                                }
                            }
                            if (isCancelled) { break; }
                            // A line with a bar is passed whole to CutMergeVideo along with the
                            // moved file. A line without one is cut with the split settings.
                            if (idvidd.Contains("|"))
                            {
                                renderVideo.CutMergeVideo(txtInputRender.Text + "\\" + fileName, idvidd);
                            }
                            else
                            {
                                // When split points are typed, this waits up to 120 one-second
                                // steps for chkSplit to be ticked, logging the seconds left (119,
                                // 118, … 0), then cuts either way; ticking the box ends the wait
                                // at its next check.
                                if (txtSplit.Text != "")
                                {
                                    for (var i = 0; i < 120;)
                                    {

                                        if (chkSplit.Checked)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            i++;
                                            Logs($"Wating split in {120 - i}s");
                                            Thread.Sleep(1000);
                                        }
                                    }
                                    renderVideo.CutVideo(txtInputRender.Text + "\\" + fileName, txtSplit.Text, cbbSplit.Text, numValueSplit.Value.ToString());
                                }
                                else
                                    renderVideo.CutVideo(txtInputRender.Text + "\\" + fileName, txtSplit.Text, cbbSplit.Text, numValueSplit.Value.ToString());
                            }

                            // Renders the moved file in the input folder with the same settings
                            // the Render action uses.
                            renderVideo.RenderVideo(txtInputRender.Text + "\\" + fileName, false, txtOutputRender.Text, txtCropVideo.Text, numFps.Value.ToString(), txtScaleVideo.Text, numSpeed.Value.ToString(), txtTitle.Text, cbbTitleSelectFont.Text, chkSendPhone.Checked, cbbPartFont.Text, numSplit.Value.ToString(), chkHideBox.Checked, txtPartName.Text, numPartSize.Value.ToString(), panelPartFontColor.BackColor, numPartBoderW.Value.ToString(), panelPartBorderColor.BackColor, panelPartBoxColor.BackColor, numBoxW.Value.ToString(), numPartPosition.Value.ToString(), numTitleSize.Value.ToString(), panelFontColor.BackColor, numTitleBorderw.Value.ToString(), panelTitleBorderColor.BackColor, numTitlePosition.Value.ToString(), numTitleSpace.Value.ToString(), chkHidePart.Checked, panelBackground.BackColor, txtIpPhone.Text);
                            Thread.Sleep(1);


                            // Both working folders are removed after every item.
                            ForceDeleteDirectory(txtInputRender.Text + "\\rended");
                            ForceDeleteDirectory(txtInputRender.Text + "\\split");



                        }



                        UpdateStatus($"Running ({count}/{total_item})");
                        // numSleep is in seconds, so a value of 5 gives a 5000 ms pause before the
                        // next item.
                        Thread.Sleep((int.Parse(numSleep.Value.ToString())) * 1000);
                    }
                }
                else
                {
                    // Setting the flag lets the running loop break at its next check. Then each
                    // tracked process that has not exited is killed and waited for, and any
                    // exception, such as from a process that ended in between, is ignored.
                    isCancelled = true;
                    btnStart.Invoke(new Action(() =>
                    {
                        btnStart.Text = "Start";
                        btnStart.ForeColor = Color.Black;
                    }));
                    foreach (var proc in runningProcesses)
                    {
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
                    // Emptied after the kills, so the next run starts with no tracked processes.
                    runningProcesses.Clear();
                }

            };

            // Raised on the thread that called RunWorkerAsync, here the UI thread, so controls are
            // set directly; it shows the final counts, clears them and puts the button back to
            // Start.
            worker.RunWorkerCompleted += (s, r) =>
            {
                UpdateStatus($"Finish ({count}/{total_item})");
                total_item = 0;
                count = 0;
                btnStart.Text = "Start";
                btnStart.ForeColor = Color.Black;
            };

            worker.RunWorkerAsync();




        }
        /// <summary>
        /// Adds the file name of each .ttf file in the fonts folder next to the executable to the
        /// three font lists, then adds the three action names. The font preview handlers rebuild
        /// the path from these bare names. A missing fonts folder makes GetFiles throw before the
        /// actions are added.
        /// </summary>
        private string[] GetFonts()
        {
            string appPath = Application.StartupPath;
            string[] fontFiles = Directory.GetFiles($"{appPath}\\fonts", "*.ttf");
            foreach (string path in fontFiles)
            {
                cbbTitleSelectFont.Items.Add(Path.GetFileName(path));
                cbbPartFont.Items.Add(Path.GetFileName(path));
                cbbAdvanceTitleFont.Items.Add(Path.GetFileName(path));
            }
            cbbActions.Items.Add("Download");
            cbbActions.Items.Add("Render");
            cbbActions.Items.Add("Download-Render");
            return fontFiles;

        }
        /// <summary>
        /// Fills the split modes with Part selected, the two config lists from the Config and
        /// AdvanceConfig folders by file name, and the advance background choices with Default
        /// selected. Any exception, such as a missing folder, is shown in a message box, and the
        /// lists keep what was added before it.
        /// </summary>
        private void SetDefaulCombobox()
        {
            try
            {
                cbbSplit.Items.Add("Part");
                cbbSplit.Items.Add("Durations");
                cbbSplit.SelectedIndex = 0;
                string appPath = Application.StartupPath;

                string[] configsFiles = Directory.GetFiles($"{appPath}\\Config");
                foreach (string path in configsFiles)
                {
                    string namefile = Path.GetFileName(path);
                    // Called from Main_Load on the UI thread, so Invoke runs the add straight
                    // away.
                    cbbSelectConfig.Invoke(new Action(() => cbbSelectConfig.Items.Add(namefile)));
                }
                cbbSelectConfig.AutoCompleteSource = AutoCompleteSource.ListItems;

                string[] advanceConfigsFiles = Directory.GetFiles($"{appPath}\\AdvanceConfig");
                foreach (string path in advanceConfigsFiles)
                {
                    string namefile = Path.GetFileName(path);
                    cbbAdvanceConfig.Invoke(new Action(() => cbbAdvanceConfig.Items.Add(namefile)));
                }
                cbbAdvanceConfig.AutoCompleteSource = AutoCompleteSource.ListItems;
                cbbAdvanceBackground.Invoke(new Action(() => cbbAdvanceBackground.Items.Add("Default")));
                cbbAdvanceBackground.Invoke(new Action(() => cbbAdvanceBackground.Items.Add("Black")));
                cbbAdvanceBackground.SelectedIndex = 0;
                cbbAdvanceBackground.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads every channel with its count of linked videos, highest count first, and binds the
        /// result to dgvProfile through a new bs. Through the LEFT JOIN, a channel with no videos
        /// still appears, with a count of 0. Columns below are looked up by the query's aliases, so
        /// renaming one in the SQL means renaming it here too.
        /// </summary>
        private void SelectDataChannel()
        {
            Libs.SqliteHelper sqliteHelper = new Libs.SqliteHelper("data.db");
            string sqlSelect = @"SELECT
    c.id_channel,
    c.profile_gologin,
    c.name_group,
    c.code_tiktok,
    c.username_tiktok,
    c.follower,
    c.like,
    c.video_count,
    c.max_upload,
    c.once_upload,
    COUNT(v.id_video) AS total_videos,
    c.note,
    c.proxy,
    c.split_ai
FROM
    channels AS c
LEFT JOIN
    videos AS v ON c.id_channel = v.id_channel
GROUP BY
    c.id_channel,
    c.name_group
ORDER BY
    total_videos DESC;";
            // The query has no parameters, but the helper still takes a dictionary.
            Dictionary<string, object> dictInput = new Dictionary<string, object>
            {

            };
            var dataTable = sqliteHelper.SelectToDataTable(sqlSelect, dictInput);
            // A 1-based row number in query order, e.g. three rows get 1, 2, 3, moved to the first
            // column by SetOrdinal.
            dataTable.Columns.Add("NO", typeof(int));
            int stt = 1;
            foreach (DataRow row in dataTable.Rows)
            {
                row["NO"] = stt++;
            }
            dataTable.Columns["NO"].SetOrdinal(0);
            bs = new BindingSource();
            bs.DataSource = dataTable;
            dgvProfile.DataSource = bs;
            dgvProfile.ReadOnly = false;
            dgvProfile.Columns["id_channel"].Visible = false;
            dgvProfile.Columns["proxy"].Visible = true;
            // The proxy column is shown, and moved to display position 13 so it sits apart from
            // the query order.
            dgvProfile.Columns["proxy"].DisplayIndex = 13;
            dgvProfile.Columns["NO"].HeaderText = "STT";
            dgvProfile.Columns["profile_gologin"].HeaderText = "Hồ sơ";
            dgvProfile.Columns["name_group"].HeaderText = "Nhóm";
            dgvProfile.Columns["code_tiktok"].HeaderText = "Mã kênh";
            dgvProfile.Columns["username_tiktok"].HeaderText = "Tên tiktok";
            dgvProfile.Columns["max_upload"].HeaderText = "Một ngày";
            dgvProfile.Columns["once_upload"].HeaderText = "Một lần";
            dgvProfile.Columns["note"].HeaderText = "Ghi chú";
            dgvProfile.Columns["proxy"].HeaderText = "Proxy";
            dgvProfile.Columns["total_videos"].HeaderText = "Trong ngày";
            dgvProfile.Columns["follower"].HeaderText = "Lượt theo dõi";
            dgvProfile.Columns["like"].HeaderText = "Lượt thích";
            dgvProfile.Columns["video_count"].HeaderText = "Video kênh";
            dgvProfile.Columns["split_ai"].HeaderText = "Cắt A.I";
        }
        /// <summary>
        /// Binds the videos the same way, newest first, each with its channel's group, code and
        /// proxy. The grid's source and bs are replaced, so dgvProfile shows either channels or
        /// videos, never both. time_insert holds Unix seconds and is shown in local time as
        /// hour:minute:second day/month/year.
        /// </summary>
        private void SelectDataVideo()
        {
            Libs.SqliteHelper sqliteHelper = new Libs.SqliteHelper("data.db");
            string sqlSelect = @"SELECT
	c.name_group,
	c.code_tiktok,
	v.id_video,
	v.video_youtube,
	v.link_tiktok,
	v.time_estimated,
    v.view,
    v.heart,
	strftime('%H:%M:%S %d/%m/%Y', v.time_insert, 'unixepoch', 'localtime') AS time_insert,
    v.status,
    v.country,
    v.link_video,
    c.proxy
FROM
    videos AS v
LEFT JOIN
    channels AS c ON v.id_channel = c.id_channel
ORDER BY
    v.time_insert DESC;";
            Dictionary<string, object> dictInput = new Dictionary<string, object>
            {

            };
            var dataTable = sqliteHelper.SelectToDataTable(sqlSelect, dictInput);
            dataTable.Columns.Add("NO", typeof(int));
            int stt = 1;
            foreach (DataRow row in dataTable.Rows)
            {
                row["NO"] = stt++;
            }
            dataTable.Columns["NO"].SetOrdinal(0);
            bs = new BindingSource();
            bs.DataSource = dataTable;
            dgvProfile.DataSource = bs;
            dgvProfile.ReadOnly = false;
            dgvProfile.Columns["id_video"].Visible = false;
            dgvProfile.Columns["proxy"].Visible = false;
            dgvProfile.Columns["NO"].HeaderText = "STT";
            dgvProfile.Columns["name_group"].HeaderText = "Nhóm";
            dgvProfile.Columns["code_tiktok"].HeaderText = "Mã kênh";
            dgvProfile.Columns["video_youtube"].HeaderText = "Video Youtube";
            dgvProfile.Columns["link_tiktok"].HeaderText = "Video Tiktok";
            dgvProfile.Columns["time_estimated"].HeaderText = "Ước tính";
            dgvProfile.Columns["time_insert"].HeaderText = "Thời gian thêm";
            dgvProfile.Columns["status"].HeaderText = "Trạng thái";
            dgvProfile.Columns["view"].HeaderText = "Lượt xem";
            dgvProfile.Columns["heart"].HeaderText = "Lượt thích";
            dgvProfile.Columns["country"].HeaderText = "Quốc gia";
            dgvProfile.Columns["link_video"].HeaderText = "Video trùng";

        }

        /// <summary>
        /// Rebuilds the folder checklist from the folders under txtFolderVideo, all unchecked, so
        /// earlier ticks are lost.
        /// </summary>
        private void setCheckList()
        {
            checkListFolder.Items.Clear();
            var folders = Libs.HelperCommon.getListFolder(txtFolderVideo.Text);
            foreach (var folder in folders)
            {
                checkListFolder.Items.Add(folder, false);
            }
        }
        /// <summary>
        /// Hides two tabs and opens tabPage4, sets the title from the assembly version, and fills
        /// the combo boxes and fonts before the three config loaders run. It then registers the
        /// updater handlers.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage4;
            tabControl1.TabPages.Remove(tabPage1);
            tabControl1.TabPages.Remove(tabPage2);
            Libs.Scheduler.SchedulePerMinuteReset();
            Libs.HelperDatagridview.InitDgvAutoRender(dgvAutoRender);
            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.Text = $"Tiktok {version}";
            SetToolTip();
            SetDefaulCombobox();
            GetFonts();
            LoadConfig();
            LoadConfigMobile();
            LoadConfigSubcribe();
            setCheckList();
            AutoUpdaterDotNET.AutoUpdater.ShowSkipButton = true;
            AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEvent += AutoUpdaterOnCheckForUpdateEvent;
            AutoUpdaterDotNET.AutoUpdater.ApplicationExitEvent += AutoUpdater_ApplicationExitEvent;
            // A relative path, so updates are downloaded into an update folder under the current
            // directory.
            AutoUpdaterDotNET.AutoUpdater.DownloadPath = "update";

        }
        /// <summary>
        /// Puts a closing message in the title, blocks the calling thread for 5 s, then exits the
        /// application.
        /// </summary>
        private void AutoUpdater_ApplicationExitEvent()
        {
            this.Text = "Đóng ứng dụng...";
            Thread.Sleep(5000);
            Application.Exit();
        }

        /// <summary>
        /// On a background thread, connects to Redis on localhost and subscribes to two channels
        /// named from the port box, e.g. port 6000 gives new_video_6000 and info_6000. Each message
        /// is appended to richLogs through Invoke, because the handlers run off the UI thread.
        /// </summary>
        private void StartRedisListener()
        {

            redisThread = new Thread(() =>
            {
                redis = ConnectionMultiplexer.Connect("localhost", null);
                sub = redis.GetSubscriber();
                sub.Subscribe($"new_video_{txtPort.Text}", (channel, message) =>
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        richLogs.AppendText($"{message}\r\n");

                    }));
                });
                sub.Subscribe($"info_{txtPort.Text}", (channel, message) =>
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        richLogs.AppendText($"{message}\r\n");

                    }));
                });
                // The thread never leaves this loop; as a background thread it does not keep the
                // process open.
                while (true)
                {
                    Thread.Sleep(100);
                }
            });
            redisThread.IsBackground = true;
            redisThread.Start();
        }
        /// <summary>
        /// On a worker, picks a random file from the input folder and renders the overlay, then
        /// calls RenderVideo with its second argument true, where Start passes false. An empty name
        /// from GetRandomFile means no input was found, and a message is shown instead.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            Libs.RenderFfmpeg renderVideo = new Libs.RenderFfmpeg(richLogs, runningProcesses, () => isCancelled);
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, c) =>
            {
                string input = Libs.HelperCommon.GetRandomFile(txtInputRender.Text);
                if (input != "")
                {
                    renderVideo.RenderOverlay(input, "", txtTitle.Text, cbbTitleSelectFont.Text, cbbPartFont.Text, numSplit.Value.ToString(), chkHideBox.Checked, txtPartName.Text, numPartSize.Value.ToString(), panelPartFontColor.BackColor, numPartBoderW.Value.ToString(), panelPartBorderColor.BackColor, panelPartBoxColor.BackColor, numBoxW.Value.ToString(), numPartPosition.Value.ToString(), numTitleSize.Value.ToString(), panelFontColor.BackColor, numTitleBorderw.Value.ToString(), panelTitleBorderColor.BackColor, numTitlePosition.Value.ToString(), numTitleSpace.Value.ToString(), chkHidePart.Checked, panelBackground.BackColor);

                    renderVideo.RenderVideo(input, true, txtOutputRender.Text, txtCropVideo.Text, numFps.Value.ToString(), txtScaleVideo.Text, numSpeed.Value.ToString(), txtTitle.Text, cbbTitleSelectFont.Text, chkSendPhone.Checked, cbbPartFont.Text, numSplit.Value.ToString(), chkHideBox.Checked, txtPartName.Text, numPartSize.Value.ToString(), panelPartFontColor.BackColor, numPartBoderW.Value.ToString(), panelPartBorderColor.BackColor, panelPartBoxColor.BackColor, numBoxW.Value.ToString(), numPartPosition.Value.ToString(), numTitleSize.Value.ToString(), panelFontColor.BackColor, numTitleBorderw.Value.ToString(), panelTitleBorderColor.BackColor, numTitlePosition.Value.ToString(), numTitleSpace.Value.ToString(), chkHidePart.Checked, panelBackground.BackColor, txtIpPhone.Text);

                }
                else
                {
                    MessageBox.Show("Input render not found");
                }


            };
            worker.RunWorkerCompleted += (s, k) =>
            {
                // Always appends Stopped when the worker ends, whether or not a file was found.
                richLogs.Invoke(new Action(() => richLogs.AppendText("Stopped" + Environment.NewLine)));
            };
            worker.RunWorkerAsync();

        }
        /// <summary>
        /// Each colour button stores the chosen colour as its panel's BackColor, where the render
        /// calls read it back; cancelling the dialog keeps the old colour.
        /// </summary>
        private void btnTitleBorderColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Color selectedColor = colorDialog.Color;
                    panelTitleBorderColor.BackColor = selectedColor;
                }
            }
        }
        private void btnPartSelectColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Color selectedColor = colorDialog.Color;
                    panelPartFontColor.BackColor = selectedColor;
                }
            }
        }
        private void btnPartBorderColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Color selectedColor = colorDialog.Color;
                    panelPartBorderColor.BackColor = selectedColor;
                }
            }
        }
        private void btnPartBoxcolor_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Color selectedColor = colorDialog.Color;
                    panelPartBoxColor.BackColor = selectedColor;
                }
            }
        }

        /// <summary>
        /// Loads the selected file from the fonts folder into a private collection and shows its
        /// first family at 12 pt on the title label. Any failure, such as no selection or an
        /// unreadable file, leaves the label unchanged.
        /// </summary>
        private void cbbTitleSelectFont_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                string appPath = Application.StartupPath;
                object itemSelect = cbbTitleSelectFont.SelectedItem;
                System.Drawing.Text.PrivateFontCollection fonts = new System.Drawing.Text.PrivateFontCollection();
                fonts.AddFontFile($@"{appPath}\fonts\{itemSelect}");
                System.Drawing.FontFamily fontFamily = fonts.Families[0];
                Font fontToPreview = new Font(fontFamily, 12);
                lbTitleFont.Font = fontToPreview;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same preview for the part font, shown on its own label.
        /// </summary>
        private void cbbPartFont_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                string appPath = Application.StartupPath;
                object itemSelect = cbbPartFont.SelectedItem;
                System.Drawing.Text.PrivateFontCollection fonts = new System.Drawing.Text.PrivateFontCollection();
                fonts.AddFontFile($@"{appPath}\fonts\{itemSelect}");
                System.Drawing.FontFamily fontFamily = fonts.Families[0];
                Font fontToPreview = new Font(fontFamily, 12);
                lbPartFont.Font = fontToPreview;
            }
            catch
            {

            }
        }



        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }

        /// <summary>
        /// Saves only when a config name is typed or selected; an empty name does nothing.
        /// </summary>
        private void btnSaveRenderConfig_Click(object sender, EventArgs e)
        {
            if (cbbSelectConfig.Text != "")
            {
                SaveConfigRender(cbbSelectConfig.Text);
            }
        }

        /// <summary>
        /// Over MaxLines lines, drops the first TrimLines, e.g. with limits of 1000 and 200, 1001
        /// lines become 801. It then moves the caret to the end and scrolls so the newest line is
        /// shown. Setting Lines raises TextChanged and calls this again, and that second pass finds
        /// the box under the limit when TrimLines is at least 1.
        /// </summary>
        private void AddLog()
        {
            if (richLogs.Lines.Length > MaxLines)
            {
                richLogs.Lines = richLogs.Lines.Skip(TrimLines).ToArray();
            }
            richLogs.SelectionStart = richLogs.Text.Length;
            richLogs.ScrollToCaret();
           
        }
        /// <summary>
        /// Same trimming and scrolling for the advance log box.
        /// </summary>
        private void AddLogAdvance()
        {
            if (richAdvanceLogs.Lines.Length > MaxLines)
            {
                richAdvanceLogs.Lines = richAdvanceLogs.Lines.Skip(TrimLines).ToArray();
            }
            richAdvanceLogs.SelectionStart = richAdvanceLogs.Text.Length;
            richAdvanceLogs.ScrollToCaret();

        }

        private void richLogs_TextChanged(object sender, EventArgs e)
        {
            AddLog();
        }

        /// <summary>
        /// Folder pickers fill the input or output path only when the dialog is confirmed.
        /// </summary>
        private void btnInputRender_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string fullPath = folderBrowserDialog1.SelectedPath;
                txtInputRender.Text = fullPath;
            }
        }
        private void btnOutputRender_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string fullPath = folderBrowserDialog1.SelectedPath;
                txtOutputRender.Text = fullPath;
            }
        }
        /// <summary>
        /// Appends the t= value of a link on the clipboard, plus a comma, to the split points, e.g.
        /// "…watch?v=x&amp;t=95" adds "95,". The pattern takes digits only, so "t=95s" also gives
        /// "95", and a link with no t= changes nothing.
        /// </summary>
        private void btnPasteLink_Click(object sender, EventArgs e)
        {
            string url = Clipboard.GetText();
            string tValue = "";
            var match = System.Text.RegularExpressions.Regex.Match(url, @"[?&]t=(\d+)");
            if (match.Success)
            {
                tValue = match.Groups[1].Value;
                txtSplit.Text = txtSplit.Text + tValue + ",";

            }
        }

        /// <summary>
        /// Double-clicking clears every split point.
        /// </summary>
        private void txtSplit_DoubleClick(object sender, EventArgs e)
        {
            txtSplit.Text = "";
        }
    }
}
