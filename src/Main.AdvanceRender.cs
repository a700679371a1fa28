/*
 * Runs the handlers behind the advanced-render screen, which passes the values in its controls
 * into RenderFfmpeg.RenderVideoAdvance to render clips. It can render every top-level .mp4 in the
 * input folder with a bounded number of parallel workers, or render one random clip as a preview.
 * It can also repeat the full render once for each saved XML preset, loading each preset into the
 * controls first. The single render and the batch render share ctsAdvance and
 * runningProcessesAdvance, so either Stop button cancels the token and kills whatever processes
 * are in that list. Other handlers move rendered files into a destination folder, refresh the
 * preset list after backup or restore, and poll a job service over HTTP.
 */
using System.Data;
using Render.Libs;
using OpenQA.Selenium;
using System.Text.Json;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Data.SQLite;
using System.Text;
using System.Net.Http;
using System.Security.Authentication;
using AutoUpdaterDotNET;
using Color = System.Drawing.Color;
namespace Render
{
    public partial class Main : Form
    {
        /// <summary>
        /// The one button both starts and stops a render, and its caption decides which one
        /// happens. While a render runs the caption is the stop text, so a second click takes the
        /// else branch and cancels. Each file gets its own Task.Run, and a SemaphoreSlim sized from
        /// numAdvanceThreads caps how many run at once. With 3 threads and 10 files, the first
        /// three acquire a slot at once and the fourth waits in WaitAsync until one of them
        /// releases its slot in finally.
        /// </summary>
        private async void btnAdvanceStart_Click(object sender, EventArgs e)
        {
            // The comparison is against the exact start caption, so changing that text in the
            // designer without changing it here sends every click to the stop branch.
            if (btnAdvanceStart.Text == "Xuất")
            {
                CreateFolder();
                btnAdvanceStart.Text = "Dừng";
                btnAdvanceStart.ForeColor = System.Drawing.Color.Red;
                int total_item = 0;
                int count = 0;
                int maxParallel = (int)numAdvanceThreads.Value;
                SemaphoreSlim semaphore = new SemaphoreSlim(maxParallel);

                List<Task> tasks = new List<Task>();
                // Only .mp4 files directly in the input folder are taken, not subfolders. An empty
                // folder gives zero tasks, and the method goes straight to the completion status
                // with 0/0. A folder that can't be read shows the error and puts the button back.
                string[] files;
                try
                {
                    files = Directory.GetFiles(txtAdvanceInput.Text, "*.mp4", SearchOption.TopDirectoryOnly);
                }
                catch (Exception ex)
                {
                    UpdateStatusAdvance("Lỗi: " + ex.Message);
                    btnAdvanceStart.Text = "Xuất";
                    btnAdvanceStart.ForeColor = System.Drawing.Color.Black;
                    return;
                }
                total_item = files.Length;
                // A new source is made for every run, and the field is replaced so the stop branch
                // cancels this run rather than an earlier one.
                ctsAdvance = new CancellationTokenSource();
                CancellationToken token = ctsAdvance.Token;
                // The renderer gets the log box, the shared process list and a predicate built on
                // this run's token. The stop branch walks that same list to kill processes.
                RenderFfmpeg renderVideo = new RenderFfmpeg(richAdvanceLogs,runningProcessesAdvance,() => token.IsCancellationRequested);
                foreach (string file in files)
                {

                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                    try
                    {
                        // The slot is taken before the task is created. This keeps the number of
                        // live tasks at or below maxParallel rather than queuing every file at
                        // once.
                        await semaphore.WaitAsync(token); // Đợi tới khi có slot
                    }
                    catch (OperationCanceledException)
                    {
                        // Huỷ trong lúc đang đợi
                        break;
                    }
                    // Cancellation can arrive just as a slot is granted. No task will own this
                    // slot, so it is released here before the loop stops.
                    if (token.IsCancellationRequested)
                    {
                        // Kiểm tra lần 2 để chắc chắn
                        semaphore.Release();
                        break;
                    }
                    // The token is also passed to Task.Run, so a task cancelled before it starts
                    // never runs its body. It then ends in the Canceled state, which the WhenAll
                    // await below reports as OperationCanceledException.
                    Task task = Task.Run(() =>
                    {
                        try
                        {
                            // This checks again inside the worker, because Stop may have been
                            // pressed between scheduling and start. Returning here still runs
                            // finally, so the slot is released.
                            if (token.IsCancellationRequested)
                                return;
                            // count is shared by all workers, so it is raised atomically. It
                            // counts renders that have started, not finished, and the completion
                            // status reports that same number.
                            Interlocked.Increment(ref count);
                            UpdateStatusAdvance($"Đang xuất ({count}/{total_item})");
                            string fontPath = Path.Combine(Application.StartupPath, "fonts", cbbAdvanceTitleFont.Text);
                            // The arguments are read from the form controls on the worker thread
                            // when the task runs, not captured when the button was clicked. The
                            // boolean false is the only argument that differs from the preview
                            // call, which passes true.
                            renderVideo.RenderVideoAdvance(file, txtAdvanceInput.Text + "\\render",
                                       cbbAdvanceBackground.Text,
                                      chkAdvancePerspective.Checked,
                                      txtAdvanceCrop.Text,
                                      txtAdvanceLogo.Text,
                                      chkAdvanceZoom.Checked,
                                      numAdvanceZoomTime.Value.ToString(),
                                      txtAdvanceZoomRatio.Text,
                                      txtAdvanceZoomPosition.Text,
                                      txtAdvanceTL.Text,
                                      txtAdvanceTR.Text,
                                      txtAdvanceBL.Text,
                                      txtAdvanceBR.Text,
                                      numAdvanceSpeed.Value.ToString(),
                                      cbbAdvanceBackground.Text,
                                      false,
                                      fontPath, (int)numAdvanceTitleSize.Value,
                                      panelAdvanceTitle.BackColor,
                                      panelAdvanceBorderTitle.BackColor, (int)numAdvanceTitleOutline.Value, txtAdvanceTitle.Text,
                                      numAdvanceZoomTimeIn.Value.ToString(), (int)numSpacingTitle.Value, (int)numPositionTitle.Value, (int)numTextSplitTitle.Value, (int)numFontSizeLogo.Value, txtVisibleLogo.Text, txtMinMaxLogo.Text, (int)numCloneLogo.Value, (int)numOpacityLogo.Value, panelColorLogo.BackColor,txtAdvanceScale.Text);
                        }
                        catch (OperationCanceledException)
                        {
                            UpdateStatusAdvance("Huỷ tác vụ.");
                        }
                        catch (Exception ex)
                        {
                            UpdateStatusAdvance("Lỗi: " + ex.Message);
                        }
                        finally
                        {
                            // Releasing in finally returns the slot whether the render finished,
                            // threw or was cancelled, so waiting iterations always move on.
                            semaphore.Release();
                        }
                    }, token);
                    tasks.Add(task);


                }
                try
                {
                    // Render exceptions are caught inside each task, so the await only throws when
                    // a task ended Canceled.
                    await Task.WhenAll(tasks);
                    UpdateStatusAdvance($"Hoàn thành ({count}/{total_item})");
                }
                catch (OperationCanceledException)
                {
                    UpdateStatusAdvance("Người dùng huỷ.");
                }
                catch (AggregateException ae)
                {
                    foreach (var ex in ae.InnerExceptions)
                        UpdateStatusAdvance("Tác vụ lỗi: " + ex.Message);
                    UpdateStatusAdvance("Một vài lỗi phát sinh");
                }
                finally
                {
                    // This resets the caption through Invoke so the button returns to its start
                    // state after completion, cancellation or error.
                    Invoke(new MethodInvoker(() =>
                    {
                        btnAdvanceStart.Text = "Xuất";
                        btnAdvanceStart.ForeColor = System.Drawing.Color.Black;
                    }));
                }



            }
            else
            {
                // Stop order: set the caption, cancel the token so no new files are scheduled,
                // then kill the running processes and wait for them to exit.
                btnAdvanceStart.Text = "Xuất";
                btnAdvanceStart.ForeColor = System.Drawing.Color.Black;
                // HUỶ TÁC VỤ
                ctsAdvance?.Cancel();
                List<Task> processTerminationTasks = new List<Task>();
                foreach (var proc in runningProcessesAdvance)
                {
                    try
                    {
                        if (!proc.HasExited)
                        {
                            proc.Kill();
                            // Waiting for exit runs on the thread pool, so the UI thread is free
                            // while each killed process finishes.
                            processTerminationTasks.Add(Task.Run(() =>
                            {
                                if (!proc.HasExited)
                                {
                                    proc.WaitForExit(); // chờ đến khi tiến trình thực sự thoát
                                }
                            }));
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
                // Every tracked process has exited by this point, so clearing the list cannot drop
                // one that is still running.
                await Task.WhenAll(processTerminationTasks);
                runningProcessesAdvance.Clear();
                UpdateStatusAdvance("Đã dừng");
            }
        }

        /// <summary>
        /// Every change to the log box, including the whole-text writes in StartJob, calls
        /// AddLogAdvance.
        /// </summary>
        private void richAdvanceLogs_TextChanged(object sender, EventArgs e)
        {
            AddLogAdvance();
        }
        /// <summary>
        /// Submits a job over HTTP and then polls its status on the calling thread, blocking that
        /// thread through .Result and Thread.Sleep until the job ends. Any exception from the
        /// network, JSON parsing or a missing property ends up in the single catch. The catch
        /// writes its message over the log box contents.
        /// </summary>
        public void StartJob(string inputFileAudio, string inputFileConfig, string nameFontTitle, string nameFontHighlight, string typeRender)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    // The request body has three fields: audio, config and type_render, filled
                    // from the matching parameters.
                    var json = new { audio = inputFileAudio, config = inputFileConfig, type_render = typeRender };

                    // Serialize object thành chuỗi JSON
                    string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(json);

                    // Tạo nội dung request với Content-Type là application/json
                    var content = new StringContent(jsonString, Encoding.UTF8, "application/json");

                    // Gửi yêu cầu POST đến API
                    HttpResponseMessage response = httpClient.PostAsync("http://127.0.0.1:8000/api/start", content).Result;

                    // Kiểm tra phản hồi từ API
                    if (response.IsSuccessStatusCode)
                    {
                        string responseBody = response.Content.ReadAsStringAsync().Result;
                        // GetProperty throws KeyNotFoundException if the reply has no jobId field.
                        // The outer catch reports that as an error.
                        var jsonResponse = JsonDocument.Parse(responseBody).RootElement;

                        // Lấy ra giá trị của "jobId"
                        string jobId = jsonResponse.GetProperty("jobId").GetString();

                        // Hiển thị job ID vào RichTextBox
                        richAdvanceLogs.Text = $"Job_ID sent : " + jobId + "\n";

                        // Tiến hành polling kiểm tra trạng thái

                        bool isCompleted = false;
                        // The loop has no attempt limit. It continues for any status other than
                        // the two end states, including a status it does not recognise.
                        while (!isCompleted)
                        {
                            HttpResponseMessage statusResponse = httpClient.GetAsync($"http://127.0.0.1:8000/api/status/{jobId}").Result;

                            string statusBody = statusResponse.Content.ReadAsStringAsync().Result;
                            var statusJson = JsonDocument.Parse(statusBody).RootElement;
                            string status = statusJson.GetProperty("status").GetString();

                            // Both "completed" and "failed" fetch the result body and stop
                            // polling, so a failed job's output is still logged.
                            if (status == "completed" || status == "failed")
                            {
                                var resultResponse = httpClient.GetAsync($"http://127.0.0.1:8000/api/result/{jobId}").Result;
                                string resultBody = resultResponse.Content.ReadAsStringAsync().Result;
                                richAdvanceLogs.AppendText($"Result: " + resultBody);
                                isCompleted = true;
                            }
                            else
                            {
                                // The three-second sleep sets the polling rate. The form cannot
                                // respond while it sleeps, because this method blocks the thread
                                // that called it.
                                Thread.Sleep(3000); // chờ 3 giây trước khi polling tiếp
                            }
                        }
                    }
                    else
                    {
                        // A non-success reply to the submit request replaces the log contents with
                        // its status code, and no polling takes place.
                        richAdvanceLogs.Text = $"Error request: {response.StatusCode}";
                    }
                }
            }
            catch (Exception ex)
            {
                richAdvanceLogs.Text = "Error StartJob: " + ex.Message;
            }
        }
        private void btnAdvanceExit_Click(object sender, EventArgs e)
        {
            // The application exits only if the user answers Yes. Any other answer leaves the form
            // open.
            DialogResult result = MessageBox.Show("Thoát ứng dụng", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                Application.Exit();
            }

        }
        private void btnAdvancePreview_Click(object sender, EventArgs e)
        {
            // The preview renders one randomly chosen file on a BackgroundWorker, using the same
            // control values as a full render.
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (s, event_) =>
            {
                CreateFolder();
                // The cancellation predicate reads the isCancelledAdvance field, not ctsAdvance,
                // so cancelling the token does not reach a preview.
                RenderFfmpeg renderVideo = new RenderFfmpeg(richAdvanceLogs,runningProcessesAdvance,()=>isCancelledAdvance);
                // HelperCommon.GetRandomFile chooses the single input file for the preview.
                string randomFile = HelperCommon.GetRandomFile(txtAdvanceInput.Text);
                string fontPath = Application.StartupPath + "\\fonts\\" + cbbAdvanceTitleFont.Text;
                UpdateStatusAdvance("Đang xem trước");
                // The boolean argument is true here and false in both full-render paths.
                renderVideo.RenderVideoAdvance(randomFile, txtAdvanceInput.Text + "\\preview",
                                       cbbAdvanceBackground.Text,
                                      chkAdvancePerspective.Checked,
                                      txtAdvanceCrop.Text,
                                      txtAdvanceLogo.Text,
                                      chkAdvanceZoom.Checked,
                                      numAdvanceZoomTime.Value.ToString(),
                                      txtAdvanceZoomRatio.Text,
                                      txtAdvanceZoomPosition.Text,
                                      txtAdvanceTL.Text,
                                      txtAdvanceTR.Text,
                                      txtAdvanceBL.Text,
                                      txtAdvanceBR.Text,
                                      numAdvanceSpeed.Value.ToString(),
                                      cbbAdvanceBackground.Text,
                                      true,
                                      fontPath, (int)numAdvanceTitleSize.Value, panelAdvanceTitle.BackColor, panelAdvanceBorderTitle.BackColor, (int)numAdvanceTitleOutline.Value, txtAdvanceTitle.Text, numAdvanceZoomTimeIn.Value.ToString(), (int)numSpacingTitle.Value, (int)numPositionTitle.Value,
                                      (int)numTextSplitTitle.Value, (int)numFontSizeLogo.Value, txtVisibleLogo.Text, txtMinMaxLogo.Text, (int)numCloneLogo.Value, (int)numOpacityLogo.Value, panelColorLogo.BackColor, txtAdvanceScale.Text);
                Thread.Sleep(1);
            };

            // A BackgroundWorker created on the UI thread raises this event on that thread. When
            // DoWork threw, the status shows its message instead of the completion.
            backgroundWorker.RunWorkerCompleted += (s, event_) =>
            {
                UpdateStatusAdvance(event_.Error != null ? "Lỗi: " + event_.Error.Message : "Hoàn thành xem trước");
            };

            backgroundWorker.RunWorkerAsync();
        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        private void chkAdvanceVerticalStripe2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void label37_Click(object sender, EventArgs e)
        {

        }

        private void lbAdvanceFont_Click(object sender, EventArgs e)
        {

        }

        private void cbbAdvanceTitleFont_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        // The collection of the label's font, kept while the font is shown: the font is drawn
        // through it, and once it is finalized the label's next paint fails.
        private PrivateFontCollection _privateFonts;
        private void cbbAdvanceTitleFont_SelectedValueChanged(object sender, EventArgs e)
        {

            // Loads the chosen font file from the application's fonts folder so the label shows
            // the title font. Any failure is swallowed, so the label keeps its previous font.
            try
            {
                string path_app = Application.StartupPath;
                var fontName = cbbAdvanceTitleFont.SelectedItem;
                _privateFonts = new PrivateFontCollection();
                _privateFonts.AddFontFile($"{path_app}\\fonts\\{fontName}");
                // A font file can hold several families, and only the first one is used.
                System.Drawing.FontFamily _strpFontFamilyTitle = _privateFonts.Families[0];
                // The installed family of that name when there is one: libgdiplus (Mono) finds no font
                // of a private collection (mono/libgdiplus#716) and draws boxes, measured wrongly.
                var font = new System.Drawing.Font(System.Drawing.FontFamily.Families.FirstOrDefault(f => f.Name == _strpFontFamilyTitle.Name) ?? _strpFontFamilyTitle, 12);
                lbAdvanceFontTitle.Font = font;
            }
            catch { }

        }
        /// <summary>
        /// Runs the full render once for each XML preset in the AdvanceConfig folder, in the order
        /// Directory.GetFiles returns them. Each preset is loaded into the form controls before its
        /// render, so the render reads that preset's values. The loop over presets runs inside
        /// Task.Run to keep the UI thread free. The else branch stops the batch the same way the
        /// single render's stop branch does.
        /// </summary>
        private async void btnBatchRender_Click(object sender, EventArgs e)
        {
            if (btnBatchRender.Text == "Xuất hàng loạt")
            {

                btnBatchRender.Text = "Dừng";
                btnBatchRender.ForeColor = System.Drawing.Color.Red;
                await Task.Run(async () =>
                {
                    string appDirectory = Application.StartupPath;
                    // Only .xml files are processed, even though the preset list in the combo box
                    // is filled with every file in the folder.
                    string[] configFiles = Directory.GetFiles(Path.Combine(appDirectory,"AdvanceConfig"), "*.xml");
                    // This uses the same ctsAdvance field as the single render, so cancelling one
                    // also reaches the other.
                    ctsAdvance = new CancellationTokenSource();
                    CancellationToken token = ctsAdvance.Token;
                    foreach (string configFile in configFiles)
                    {
                        if (token.IsCancellationRequested) break;
                        // The preset must be selected and loaded on the UI thread before anything
                        // reads the controls. Invoke waits for that to finish, so the rest of the
                        // loop sees the new preset's values.
                        Invoke(new Action(() =>
                        {
                            cbbAdvanceConfig.SelectedItem = Path.GetFileName(configFile);
                            LoadAdvanceConfigRender(cbbAdvanceConfig.Text);
                            if (Directory.Exists(txtAdvanceInput.Text)) CreateFolder();
                        }));
                        // A preset with no folder (as the shipped Default.xml) has nothing to render.
                        if (!Directory.Exists(txtAdvanceInput.Text)) continue;
                        int total_item = 0;
                        int count = 0;
                        // The thread count and the input folder are read again for every preset,
                        // so each preset can set its own.
                        int maxParallel = (int)numAdvanceThreads.Value;
                        SemaphoreSlim semaphore = new SemaphoreSlim(maxParallel);

                        List<Task> tasks = new List<Task>();
                        // The input folder comes from the loaded preset, so different presets can
                        // render different folders.
                        string[] files = Directory.GetFiles(txtAdvanceInput.Text, "*.mp4", SearchOption.TopDirectoryOnly);
                        total_item = files.Length;
                        // The renderer is created again for each preset but shares the token and
                        // the process list for the whole batch.
                        RenderFfmpeg renderVideo = new RenderFfmpeg(richAdvanceLogs, runningProcessesAdvance, () => token.IsCancellationRequested);
                        foreach (string file in files)
                        {
                            if (token.IsCancellationRequested) break;
                            // A cancelled WaitAsync throws, and the catch ends the loop over this
                            // preset's files.
                            try { await semaphore.WaitAsync(token); }
                            catch { break; }
                            if (token.IsCancellationRequested) { semaphore.Release(); break; }
                            Task task = Task.Run(() =>
                            {
                                try
                                {
                                    if (token.IsCancellationRequested) return;
                                    Interlocked.Increment(ref count);
                                    UpdateStatusAdvance($"Đang xuất ({count}/{total_item})");
                                    string fontPath = Path.Combine(appDirectory, "fonts", cbbAdvanceTitleFont.Text);
                                    // The arguments match the single render call, with false as
                                    // the only boolean that differs from the preview.
                                    renderVideo.RenderVideoAdvance(file, txtAdvanceInput.Text + "\\render",
                                   cbbAdvanceBackground.Text,
                                   chkAdvancePerspective.Checked,
                                   txtAdvanceCrop.Text,
                                   txtAdvanceLogo.Text,
                                   chkAdvanceZoom.Checked,
                                   numAdvanceZoomTime.Value.ToString(),
                                   txtAdvanceZoomRatio.Text,
                                   txtAdvanceZoomPosition.Text,
                                   txtAdvanceTL.Text,
                                   txtAdvanceTR.Text,
                                   txtAdvanceBL.Text,
                                   txtAdvanceBR.Text,
                                   numAdvanceSpeed.Value.ToString(),
                                   cbbAdvanceBackground.Text,
                                   false,
                                   fontPath, (int)numAdvanceTitleSize.Value,
                                   panelAdvanceTitle.BackColor,
                                   panelAdvanceBorderTitle.BackColor, (int)numAdvanceTitleOutline.Value, txtAdvanceTitle.Text,
                                   numAdvanceZoomTimeIn.Value.ToString(), (int)numSpacingTitle.Value, (int)numPositionTitle.Value, (int)numTextSplitTitle.Value, (int)numFontSizeLogo.Value, txtVisibleLogo.Text, txtMinMaxLogo.Text, (int)numCloneLogo.Value, (int)numOpacityLogo.Value, panelColorLogo.BackColor,txtAdvanceScale.Text);
                                }
                                catch (Exception ex)
                                {
                                    UpdateStatusAdvance("Lỗi: " + ex.Message);
                                }
                                finally { semaphore.Release(); }
                            }, token);
                            tasks.Add(task);
                        }
                        try
                        {
                            // The completion status for one preset shows how many renders started,
                            // out of the number of input files.
                            await Task.WhenAll(tasks);
                            UpdateStatusAdvance($"Hoàn thành ({count}/{total_item})");
                        }
                        catch (OperationCanceledException)
                        {
                            // Breaking here skips every remaining preset, not only the rest of the
                            // current one.
                            UpdateStatusAdvance("Người dùng đã huỷ tác vụ.");
                            break; // Dừng toàn bộ file tiếp theo
                        }
                        catch (AggregateException ae)
                        {
                            foreach (var ex in ae.InnerExceptions)
                                UpdateStatusAdvance("Lỗi tác vụ: " + ex.Message);
                            UpdateStatusAdvance("Một vài tác vụ lỗi.");
                            // This break also ends the whole batch, so a task error stops all
                            // remaining presets.
                            break;
                        }
                        // This is a final check, so a Stop pressed between two presets prevents
                        // the next one from loading.
                        if (token.IsCancellationRequested) break;
                    }
                    // The caption is reset on the UI thread once the preset loop ends for any
                    // reason.
                    Invoke(new Action(() =>
                    {
                        btnBatchRender.Text = "Xuất hàng loạt";
                        btnBatchRender.ForeColor = System.Drawing.Color.Black;
                    }));
                });
            }
            else
            {
                btnBatchRender.Text = "Xuất hàng loạt";
                btnBatchRender.ForeColor = System.Drawing.Color.Black;
                // Cancelling the shared token stops new files and presets from being scheduled.
                // The loop below then kills the processes already running.
                ctsAdvance?.Cancel();  // Gửi yêu cầu huỷ
                List<Task> processTerminationTasks = new List<Task>();
                foreach (var proc in runningProcessesAdvance)
                {
                    try
                    {
                        if (!proc.HasExited)
                        {
                            proc.Kill();
                            processTerminationTasks.Add(Task.Run(() =>
                            {
                                if (!proc.HasExited)
                                {
                                    proc.WaitForExit(); // chờ đến khi tiến trình thực sự thoát
                                }
                            }));
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
                await Task.WhenAll(processTerminationTasks);
                runningProcessesAdvance.Clear();
                UpdateStatusAdvance("Đã dừng.");
            }
        }



        /// <summary>
        /// Moves up to a set number of rendered .mp4 files from each checked channel folder into
        /// one destination folder, renaming each file after the move. txtLimitFiles goes through
        /// int.Parse, so text that is not a number stops the move with a message.
        /// </summary>
        private void btnMoveFile_Click(object sender, EventArgs e)
        {
            btnMoveFile.Enabled = false;
            try
            {
                foreach (var item in checkListFolder.CheckedItems)
                {
                    string valueItem = item.ToString();
                    // The source is the render subfolder inside each checked folder, which is where
                    // the render paths write their output.
                    string folderPath = txtFolderVideo.Text + "\\" + valueItem + "\\render";
                    // Lấy các file mp4 đầu tiên và chuyển đi
                    List<string> topFiles = HelperCommon.GetTopMp4Files(folderPath, int.Parse(txtLimitFiles.Text));
                    foreach (string file in topFiles)
                    {
                        string channelFolder = txtNameMoveFolder.Text;
                        string folderToMoveDest = txtFolderMobile.Text + "\\" + channelFolder;
                        // The rename runs only when MoveFileKeepName returns a non-null path.
                        string? keepnamePath = HelperCommon.MoveFileKeepName(file, folderToMoveDest);
                        if (keepnamePath != null)
                        {
                            string fileNameNoExtension = Path.GetFileNameWithoutExtension(keepnamePath);
                            int currentDay = DateTime.Now.Day;
                            int currentMonth = DateTime.Now.Month;
                            // The day and month are not zero-padded. Moving clip1.mp4 from folder
                            // chanA on 5 March produces chanA-5-3-clip1.mp4.
                            string newName = $"{item}-{currentDay}-{currentMonth}-{fileNameNoExtension}.mp4";
                            HelperCommon.RenameFile(keepnamePath, newName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The button is disabled while the move runs. This line enables it again.
            btnMoveFile.Enabled = true;
        }

        private void btnSelectFolderVideo_Click(object sender, EventArgs e)
        {

            // After a folder is picked, the checklist is rebuilt from its subfolders and every
            // entry starts unchecked.
            FolderBrowserDialog openFolderDialog = new FolderBrowserDialog();
            if (openFolderDialog.ShowDialog() == DialogResult.OK)
            {
                // Lấy đường dẫn thư mục được chọn
                string selectedFolderPath = openFolderDialog.SelectedPath;
                txtFolderVideo.Text = selectedFolderPath;
                checkListFolder.Items.Clear(); // Xóa đi list cũ
                List<string> list_folder = HelperCommon.getListFolder(selectedFolderPath);
                foreach (string folder in list_folder)
                {
                    checkListFolder.Items.Add(folder, false);
                }

            }

        }

        private void btnSelectFolderMobile_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog openFolderDialog = new FolderBrowserDialog();
            if (openFolderDialog.ShowDialog() == DialogResult.OK)
            {
                // Lấy đường dẫn thư mục được chọn
                string selectedFolderPath = openFolderDialog.SelectedPath;
                txtFolderMobile.Text = selectedFolderPath;

            }
        }

        private void btnClearCheckList_Click(object sender, EventArgs e)
        {
            // This unchecks every item and leaves the items themselves in the list.
            for (int i = 0; i < checkListFolder.Items.Count; i++)
            {
                checkListFolder.SetItemChecked(i, false);
            }
        }

        private void btnSaveConfigMobile_Click(object sender, EventArgs e)
        {
            SaveConfigMobile();
        }
        private void btnOptionSave_Click(object sender, EventArgs e)
        {
            // The dialog receives the name of the preset currently shown in the combo box.
            Form copyConfig = new frmCopyConfig(cbbAdvanceConfig.Text);
            copyConfig.ShowDialog();
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Collects id_channel from every selected grid row and skips rows where the cell is
            // null. If no row is selected, no dialog opens.
            List<string> ListUpdated = new List<string>();
            foreach (DataGridViewRow row in dgvProfile.SelectedRows)
            {
                object cellValue = row.Cells["id_channel"].Value;
                // Kiểm tra giá trị cell có tồn tại không
                if (cellValue != null)
                {
                    // Lấy giá trị cột từ hàng đang chọn
                    ListUpdated.Add(row.Cells["id_channel"].Value.ToString());
                }
            }
            if (ListUpdated.Count > 0)
            {
                Form FormUpdateProfileChange = new frmUpdateProfile(ListUpdated);
                // The FormClosed handler is attached before ShowDialog, so SelectDataChannel
                // reloads the grid once the dialog is closed.
                FormUpdateProfileChange.FormClosed += Form_FormUpdateProfileClosed;
                FormUpdateProfileChange.ShowDialog();
            }

        }
        // This method will be called when the update profile form is closed
        private void Form_FormUpdateProfileClosed(object sender, FormClosedEventArgs e)
        {
            SelectDataChannel();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            Form FormBackupConfigChange = new frmBackupConfig();
            FormBackupConfigChange.FormClosed += Form_FormBackupConfigClosed;
            FormBackupConfigChange.ShowDialog();
        }
        private void Form_FormBackupConfigClosed(object sender, FormClosedEventArgs e)
        {
            string appDirectory = Application.StartupPath;
            // Rebuilds the preset list from every file in the AdvanceConfig folder after the
            // backup dialog closes.
            var ffiles = Directory.GetFiles(appDirectory + "\\AdvanceConfig");
            cbbAdvanceConfig.Items.Clear(); // Xoá dữ liệu cũ
            foreach (var file in ffiles)
            {
                string fileName = Path.GetFileName(file); // Lấy tên file
                // The handler already runs on the UI thread, so Invoke here calls the delegate
                // straight away, in order.
                this.cbbAdvanceConfig.Invoke(new Action(() => cbbAdvanceConfig.Items.Add(fileName))); // Thêm vào ComboBox
            }
            this.cbbAdvanceConfig.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            Form FormRestoreConfigChange = new frmRestoreConfig();
            FormRestoreConfigChange.FormClosed += Form_FormRestoreConfigClosed;
            FormRestoreConfigChange.ShowDialog();
        }
        private void Form_FormRestoreConfigClosed(object sender, FormClosedEventArgs e)
        {
            string appDirectory = Application.StartupPath;
            var ffiles = Directory.GetFiles(appDirectory + "\\AdvanceConfig");
            cbbAdvanceConfig.Items.Clear(); // Xoá dữ liệu cũ
            foreach (var file in ffiles)
            {
                string fileName = Path.GetFileName(file); // Lấy tên file
                this.cbbAdvanceConfig.Invoke(new Action(() => cbbAdvanceConfig.Items.Add(fileName))); // Thêm vào ComboBox
            }
            this.cbbAdvanceConfig.AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        private void btnSelectFolderAi_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderVideoAdvence = new FolderBrowserDialog();
            if (FolderVideoAdvence.ShowDialog() == DialogResult.OK)
            {
                // Lấy đường dẫn thư mục được chọn
                string selectedFolderPath = FolderVideoAdvence.SelectedPath;
                txtFolderVideoAi.Text = selectedFolderPath;
                cbbFolderChannel.Items.Clear();
                // The channel combo box is cleared and refilled with the subfolders of the chosen
                // folder.
                List<string> ListFolders = HelperCommon.getListFolder(selectedFolderPath);

                // SelectedIndex is set only when there is at least one item, because setting index
                // 0 on an empty list throws ArgumentOutOfRangeException.
                if (ListFolders.Count > 0)
                {

                    foreach (var item in ListFolders)
                    {
                        this.cbbFolderChannel.Invoke(new Action(() => cbbFolderChannel.Items.Add(item)));
                    }

                    // Chọn mục đầu tiên
                    cbbFolderChannel.SelectedIndex = 0;
                }

            }
        }
    }
}
