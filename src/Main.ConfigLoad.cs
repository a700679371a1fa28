/*
 * Fills the form's controls from saved XML settings and sends finished videos to a phone with a
 * hand-built multipart HTTP POST. The Load methods read one XML file each with XElement and copy
 * its direct child elements into controls, using fixed fallbacks for missing elements.
 * LoadPromptToDictionary returns the values in a dictionary instead of touching controls.
 * SendPhone starts UploadFileToVlcLikeFetch on a background task; the upload builds its body
 * around a boundary from GenerateRandomBoundary and writes progress to richLogs through Invoke.
 * The remaining helpers read the video list, find a single downloaded file, delete folders and set
 * status labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Render.Libs;

namespace Render
{
    public partial class Main : Form
    {
        /// <summary>
        /// Loads an advanced render preset named nameConfig from the AdvanceConfig folder beside
        /// the executable. A missing file shows a message and leaves every control unchanged.
        /// </summary>
        public void LoadAdvanceConfigRender(string nameConfig)
        {
            try
            {
                string appPath = Application.StartupPath;
                string configPath = Path.Combine(appPath, "AdvanceConfig", nameConfig);

                if (!File.Exists(configPath))
                {
                    MessageBox.Show("Not found config advance " + nameConfig);
                    return;
                }

                // Only direct children of the root element are read; nested elements with the same
                // names are ignored.
                XElement root = XElement.Load(configPath);

                // ---- Các TextBox
                txtAdvanceInput.Text = root.Element("txtAdvanceInput")?.Value ?? "";
                // Each element is named after its control. A missing element takes the fallback,
                // but an element that is present and empty gives an empty string, because only a
                // null Value triggers the fallback.
                txtAdvanceTitle.Text = root.Element("txtAdvanceTitle")?.Value ?? "";
                txtAdvanceTL.Text = root.Element("txtAdvanceTL")?.Value ?? "0:0";
                txtAdvanceTR.Text = root.Element("txtAdvanceTR")?.Value ?? "1080:0";
                txtAdvanceBL.Text = root.Element("txtAdvanceBL")?.Value ?? "0:1080";
                txtAdvanceBR.Text = root.Element("txtAdvanceBR")?.Value ?? "1080:1080";
                txtAdvanceLogo.Text = root.Element("txtAdvanceLogo")?.Value ?? "";
                txtAdvanceZoomRatio.Text = root.Element("txtAdvanceZoomRatio")?.Value ?? "1:2";
                txtAdvanceZoomPosition.Text = root.Element("txtAdvanceZoomPosition")?.Value ?? "0:0";
                txtAdvanceCrop.Text = root.Element("txtAdvanceCrop")?.Value ?? "50:100";
                txtVisibleLogo.Text = root.Element("txtVisibleLogo")?.Value ?? "3:6";
                txtMinMaxLogo.Text = root.Element("txtMinMaxLogo")?.Value ?? "250:300";
                txtAdvanceScale.Text = root.Element("txtAdvanceScale")?.Value ?? "1080:1080:0";

                // ---- Panel màu sắc
                panelAdvanceTitle.BackColor = HelperCommon.ConvertColor(root.Element("panelAdvanceTitle")?.Value ?? "#FFFFFF");
                panelAdvanceBorderTitle.BackColor = HelperCommon.ConvertColor(root.Element("panelAdvanceBorderTitle")?.Value ?? "#000000");
                panelColorLogo.BackColor = HelperCommon.ConvertColor(root.Element("panelColorLogo")?.Value ?? "#000000");

                // ---- Numeric Controls
                numAdvanceTitleSize.Value = decimal.Parse(root.Element("numAdvanceTitleSize")?.Value ?? "50");
                // decimal.Parse uses the current culture. Non-numeric text throws FormatException,
                // and a value outside the control's Minimum..Maximum throws
                // ArgumentOutOfRangeException. Either one jumps to the catch, so controls assigned
                // above keep their new values and those below keep their old ones.
                numAdvanceTitleOutline.Value = decimal.Parse(root.Element("numAdvanceTitleOutline")?.Value ?? "2");
                numAdvanceSpeed.Value = decimal.Parse(root.Element("numAdvanceSpeed")?.Value ?? "1");
                numAdvanceZoomTime.Value = decimal.Parse(root.Element("numAdvanceZoomTime")?.Value ?? "5");
                numAdvanceZoomTimeIn.Value = decimal.Parse(root.Element("numAdvanceZoomTimeIn")?.Value ?? "5");
                numAdvanceThreads.Value = decimal.Parse(root.Element("numAdvanceThreads")?.Value ?? "3");
                numSpacingTitle.Value = decimal.Parse(root.Element("numSpacingTitle")?.Value ?? "3");
                numPositionTitle.Value = decimal.Parse(root.Element("numPositionTitle")?.Value ?? "3");
                numTextSplitTitle.Value = decimal.Parse(root.Element("numTextSplitTitle")?.Value ?? "3");
                numFontSizeLogo.Value = decimal.Parse(root.Element("numFontSizeLogo")?.Value ?? "3");
                numCloneLogo.Value = decimal.Parse(root.Element("numCloneLogo")?.Value ?? "3");
                numOpacityLogo.Value = decimal.Parse(root.Element("numOpacityLogo")?.Value ?? "3");

                // ---- ComboBox
                cbbAdvanceTitleFont.SelectedItem = root.Element("cbbAdvanceTitleFont")?.Value ?? "";
                cbbAdvanceBackground.SelectedItem = root.Element("cbbAdvanceBackground")?.Value ?? "Default";

                // ---- CheckBox
                chkAdvancePerspective.Checked = root.Element("chkAdvancePerspective")?.Value == "1";
                // Only the exact text "1" checks the box; "true", "0" or a missing element leave
                // it unchecked.
                chkAdvanceZoom.Checked = root.Element("chkAdvanceZoom")?.Value == "1";

            }
            catch (Exception ex)
            {
                // Reports the first failure, whether a malformed XML file or a bad number;
                // settings assigned before it stay applied.
                MessageBox.Show("Lỗi khi load config: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the main settings from config.xml beside the executable into the general, split
        /// and auto-render controls.
        /// </summary>
        public void LoadConfig()
        {
            string appPath = Application.StartupPath;
            string configPath = Path.Combine(appPath, "config.xml");

            // The missing-file check comes before the try, so only that case shows a message.
            if (!File.Exists(configPath))
            {
                MessageBox.Show("Error load config.xml");
                return;
            }

            // A later failure shows its message; settings assigned before it stay applied.
            try
            {
                // Load file XML bằng LINQ to XML
                XElement root = XElement.Load(configPath);

                // --- Gán giá trị cho TextBox ---
                txtNgrok.Text = root.Element("txtNgrok")?.Value ?? "";
                txtPort.Text = root.Element("txtPort")?.Value ?? "";
                txtGpmLogin.Text = root.Element("txtGpmLogin")?.Value ?? "";
                txtTelegram.Text = root.Element("txtTelegram")?.Value ?? "";
                txtIdChat.Text = root.Element("txtIdChat")?.Value ?? "";
                txtIpPhone.Text = root.Element("txtIpPhone")?.Value ?? "";
                txtPortGPM.Text = root.Element("txtPortGPM")?.Value ?? "";
                txtDurationSplit.Text = root.Element("txtDurationSplit")?.Value ?? "";
                txtProxy.Text = root.Element("txtProxy")?.Value ?? "";
                txtPathExpress.Text = root.Element("txtPathExpress")?.Value ?? "";
                txtLocation.Text = root.Element("txtLocation")?.Value ?? "";
                txtFolderVideoAi.Text = root.Element("txtFolderVideoAi")?.Value ?? "";
                txtPathFolderAutoRender.Text = root.Element("txtPathFolderAutoRender")?.Value ?? "";
                txtTimeLoop.Text = root.Element("txtTimeLoop")?.Value ?? "";
                txtTimeDelay.Text = root.Element("txtTimeDelay")?.Value ?? "180:300";

                // --- Gán giá trị cho RichTextBox ---
                richSubcribes.Text = root.Element("richSubcribes")?.Value ?? "";
                richVideoSplit.Text = root.Element("richVideoSplit")?.Value ?? "";
                richVideoOut.Text = root.Element("richVideoOut")?.Value ?? "";
                richPromt.Text = root.Element("richPromt")?.Value ?? "";
                richListProfile.Text = root.Element("richListProfile")?.Value ?? "";
                richHighlightAutoRender.Text = root.Element("richHighlightAutoRender")?.Value ?? "";
                richProfileAutoRender.Text = root.Element("richProfileAutoRender")?.Value ?? "";
                richFeed.Text = root.Element("richFeed")?.Value ?? "";

                // --- Gán giá trị cho NumericUpDown ---
                numRenew.Value = int.Parse(root.Element("numRenew")?.Value ?? "360");
                numCheck.Value = int.Parse(root.Element("numCheck")?.Value ?? "10");
                numSplitAuto.Value = int.Parse(root.Element("numSplitAuto")?.Value ?? "3");
                numCutForward.Value = int.Parse(root.Element("numCutForward")?.Value ?? "10");
                numIgnore.Value = int.Parse(root.Element("numIgnore")?.Value ?? "10");
                numIgnoreRender.Value = int.Parse(root.Element("numIgnoreRender")?.Value ?? "30");

                // --- Gán giá trị cho ComboBox ---
                string typeSplit = root.Element("cbbTypeSplit")?.Value ?? "";
                // An empty or missing value clears the selection with index -1 instead of trying
                // to select an empty item.
                if (typeSplit != "")
                {
                    cbbTypeSplit.SelectedItem = typeSplit;
                }
                else
                {
                    cbbTypeSplit.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi load config: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the subscription-monitoring settings from subcribe/config.xml. Several element
        /// names differ from the control names, so this mapping must be kept when either side is
        /// renamed.
        /// </summary>
        public void LoadConfigSubcribe()
        {
            string appPath = Application.StartupPath;
            string configPath = Path.Combine(appPath, "subcribe", "config.xml");

            if (!File.Exists(configPath))
            {
                MessageBox.Show("Error load subcribe/config.xml");
                return;
            }

            try
            {
                // Load file XML bằng LINQ to XML
                XElement root = XElement.Load(configPath);

                // --- Gán giá trị cho TextBox ---
                txtTokenYoutubeV3.Text = root.Element("apiYoutube")?.Value ?? "";
                txtTele.Text = root.Element("txtTelegram")?.Value ?? "";
                txtGroupTele.Text = root.Element("txtIdChat")?.Value ?? "";
                txtWebhook.Text = root.Element("txtWebhookBaseUrl")?.Value ?? "";
                txtFolderExpress.Text = root.Element("txtFolderExpress")?.Value ?? "";
                txtCountry.Text = root.Element("txtCountry")?.Value ?? "";
                txtTimeRange.Text = root.Element("timeCheck")?.Value ?? "5:60";

                // --- Gán giá trị cho RichTextBox ---
                richListSubcribe.Text = root.Element("richSubcribes")?.Value ?? "";

                // --- Gán giá trị cho NumericUpDown ---
                numRenewSubcribe.Value = int.Parse(root.Element("numRenew")?.Value ?? "100");
                numCheckSubcribe.Value = int.Parse(root.Element("numCheck")?.Value ?? "10");
                // The port is stored under txtPort but goes into a numeric control. Non-numeric
                // text aborts the rest with a message, leaving numRotationVpn unset.
                numPortSubcribe.Value = int.Parse(root.Element("txtPort")?.Value ?? "8000");
                numRotationVpn.Value = int.Parse(root.Element("numRotationVpn")?.Value ?? "10");


            }
            catch (Exception ex)
            {
                MessageBox.Show("Error load subcribe/config.xml: " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the prompt settings of the channel selected in cbbFolderChannel. If the file is
        /// missing, nothing changes. There is no try, so a malformed file throws to the caller.
        /// </summary>
        public void LoadPrompt()
        {
            string appPath = Application.StartupPath;
            // Path.Combine drops the earlier parts when a later one is rooted, so an absolute path
            // in txtFolderVideoAi replaces the startup folder.
            string configPath = Path.Combine(appPath, txtFolderVideoAi.Text, cbbFolderChannel.Text, "Prompt", "config.xml");

            if (File.Exists(configPath))
            {
                // Load file XML bằng LINQ to XML
                XElement root = XElement.Load(configPath);
                // This overwrites the folder text that was just used to build the path; a file
                // without this element blanks it.
                txtFolderVideoAi.Text = root.Element("txtFolderVideoAi")?.Value ?? "";
                richPromt.Text = root.Element("richPromt")?.Value ?? "";
                richListProfile.Text = root.Element("richListProfile")?.Value ?? "";
            }
        }

        /// <summary>
        /// Returns the prompt settings for folderChannel without changing any control. It uses the
        /// channel's own Prompt/config.xml when that file exists and the main config.xml otherwise.
        /// </summary>
        public Dictionary<string, string> LoadPromptToDictionary(string folderChannel)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string appPath = Application.StartupPath;

            // Both paths are rooted at the startup folder, and the channel path also goes through
            // the current txtFolderVideoAi text.
            string configPath = Path.Combine(appPath, txtFolderVideoAi.Text, folderChannel, "Prompt", "config.xml");

            string mainConfigPath = Path.Combine(appPath, "config.xml");

            // If the channel file exists but cannot be parsed, the catch blanks the values and the
            // main config is not tried.
            if (File.Exists(configPath))
            {
                try
                {
                    // Load file XML bằng LINQ to XML
                    XElement root = XElement.Load(configPath);

                    dic["txtFolderVideoAi"] = root.Element("txtFolderVideoAi")?.Value ?? "";
                    dic["richPromt"] = root.Element("richPromt")?.Value ?? "";
                    dic["txtJsonFile"] = root.Element("txtJsonFile")?.Value ?? "";
                    dic["richListProfile"] = root.Element("richListProfile")?.Value ?? "";

                }
                catch (Exception)
                {
                    // On failure the dictionary still holds the four common keys, all empty, so
                    // callers can index them without a key check.
                    dic["txtFolderVideoAi"] = "";
                    dic["richPromt"] = "";
                    dic["richListProfile"] = "";
                    dic["txtJsonFile"] = "";
                }
            }
            else
            {
                // Đọc dữ liệu mặc định từ config chính

                try
                {
                    // Load file XML bằng LINQ to XML
                    XElement root = XElement.Load(mainConfigPath);

                    dic["txtFolderVideoAi"] = root.Element("txtFolderVideoAi")?.Value ?? "";
                    // txtDurationHighlight is added only when the main config loads, with fallback
                    // "1.5-2"; it is absent in every other case.
                    dic["txtDurationHighlight"] = root.Element("txtDurationHighlight")?.Value ?? "1.5-2";
                    dic["richPromt"] = root.Element("richPromt")?.Value ?? "";
                    dic["richListProfile"] = root.Element("richListProfile")?.Value ?? "";
                    dic["txtJsonFile"] = root.Element("txtJsonFile")?.Value ?? "";

                }
                catch (Exception)
                {
                    dic["txtFolderVideoAi"] = "";
                    dic["richPromt"] = "";
                    dic["richListProfile"] = "";
                    dic["txtJsonFile"] = "";
                }
            }

            return dic;
        }


        /// <summary>
        /// Lets the user pick the font colour and shows it as panelFontColor's background.
        /// Cancelling leaves the old colour, and the using block disposes the dialog in both cases.
        /// </summary>
        private void btnSelectFontColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Color selectedColor = colorDialog.Color;
                    panelFontColor.BackColor = selectedColor; // Đặt màu vào Panel
                }
            }
        }

        /// <summary>
        /// Builds a multipart boundary of 38 characters: the fixed 22-character prefix plus 16
        /// random letters and digits.
        /// </summary>
        private string GenerateRandomBoundary()
        {
            var random = new Random();
            // Repeat produces 16 copies of the 62-character alphabet and Select picks one random
            // character from each copy. A new Random is created on every call.
            string boundaryRandom = new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789", 16)
                .Select(s => s[random.Next(s.Length)]).ToArray());

            return "----WebKitFormBoundary" + boundaryRandom;
        }

        /// <summary>
        /// Posts one file as multipart/form-data under the field name files[] with a fixed
        /// video/mp4 type and writes progress and the result to richLogs. It runs off the UI
        /// thread, so every log line goes through Invoke.
        /// </summary>
        private async Task UploadFileToVlcLikeFetch(string filePath, string url)
        {
            // 1. Tạo boundary ngẫu nhiên giống Chrome
            string boundary = GenerateRandomBoundary();

            string fileName = Path.GetFileName(filePath);
            // 2. Tạo phần header (multipart/form-data) giống cách Chrome format
            StringBuilder sb = new StringBuilder();
            // AppendLine ends each line with Environment.NewLine, which is CRLF on Windows, as
            // multipart headers require.
            sb.AppendLine($"--{boundary}");
            sb.AppendLine($"Content-Disposition: form-data; name=\"files[]\"; filename=\"{fileName}\"");
            sb.AppendLine("Content-Type: video/mp4");
            // The blank line ends the part headers; the file bytes follow directly after it.
            sb.AppendLine(); // phải có dòng trống thì mới đến content của file

            byte[] headerPart = Encoding.UTF8.GetBytes(sb.ToString());
            // The closing delimiter is the boundary followed by two dashes. It starts with CRLF
            // because the file bytes have no line ending of their own.
            byte[] footerPart = Encoding.UTF8.GetBytes($"\r\n--{boundary}--\r\n");

            // 3. Đọc file gốc
            var fileBytes = await Task.Run(() => File.ReadAllBytes(filePath));
            byte[] payload;
            // The file is read whole and then copied again into the payload, so memory use grows
            // to several times the file size until the buffers are released.
            using (var tmpStream = new MemoryStream())
            {
                tmpStream.Write(headerPart, 0, headerPart.Length);
                tmpStream.Write(fileBytes, 0, fileBytes.Length);
                tmpStream.Write(footerPart, 0, footerPart.Length);
                payload = tmpStream.ToArray();
            }

            // The total is measured on the finished payload, headers and footer included, so the
            // reported progress ends at 100 percent.
            long totalLength = payload.Length;

            // Invoke blocks this background thread until the UI thread has appended the line.
            this.Invoke((MethodInvoker)(() => richLogs.AppendText($"📤 Start uploading {fileName}...\r\n")));

            // 4. Tạo handler đơn giản như fetch()
            using (var handler = new HttpClientHandler())
            using (var httpClient = new HttpClient(handler))
            {
                // 5. Dùng MemoryStream để gửi
                using (var contentStream = new MemoryStream(payload))
                {
                    // Starting at -5 makes the first callback log 0 percent, since 0 >= -5 + 5.
                    int lastLoggedPercent = -5;
                    var content = new ProgressStreamContent(contentStream, totalLength, (sent, total) =>
                    {
                        // Example: 52,428,800 sent of 104,857,600 gives 50. A log line appears
                        // only after at least 5 more points; if the percentage jumps from 3 to 12,
                        // 12 is logged and the next line needs 17.
                        int percent = (int)((sent * 100) / total);

                        // Giảm tần suất log (Mỗi 5% mới log)
                        if (percent >= lastLoggedPercent + 5)
                        {
                            lastLoggedPercent = percent;

                            this.Invoke((MethodInvoker)(() =>
                            {
                                richLogs.AppendText($"⏳ Sending... {percent}%\r\n");
                            }));
                        }
                    }, 81920);

                    // 6. Thiết lập Content-Type + boundary
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("multipart/form-data");
                    // The boundary parameter must match the one written into the body, or the
                    // server cannot split the parts.
                    content.Headers.ContentType.Parameters.Add(new System.Net.Http.Headers.NameValueHeaderValue("boundary", boundary));
                    content.Headers.Add("X-Requested-With", "XMLHttpRequest");


                    // 7. Thay đổi headers của HttpClient
                    httpClient.DefaultRequestHeaders.AcceptEncoding.Clear();
                    // Accept-Encoding is cleared before the fixed browser-style Accept and
                    // Accept-Language values are added, so the request asks for no compressed
                    // response.
                    httpClient.DefaultRequestHeaders.Accept.ParseAdd("application/json, text/javascript, */*; q=0.01");
                    httpClient.DefaultRequestHeaders.Add("Accept-Language", "vi-VN,vi;q=0.9,fr-FR;q=0.8,fr;q=0.7,en-US;q=0.6,en;q=0.5");
                    // This sends Connection: close, so the connection is not reused after this
                    // single request.
                    httpClient.DefaultRequestHeaders.ConnectionClose = true;

                    // 8. Thực hiện POST
                    try
                    {
                        // The response body is read whether the request succeeds or not, so on
                        // failure the log shows both the status code and the body.
                        var response = await httpClient.PostAsync(url, content);
                        string responseText = await response.Content.ReadAsStringAsync();

                        // Any 2xx status counts as success; every other status is logged with the
                        // body text.
                        if (response.IsSuccessStatusCode)
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                richLogs.AppendText($"✅ Upload {fileName} thành công!\r\n");
                            }));
                        }
                        else
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                richLogs.AppendText($"❌ Upload thất bại: {response.StatusCode}\r\n{responseText}\r\n");
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            richLogs.AppendText($"❌ Exception: {ex.Message}\r\n");
                        }));
                    }
                }
                // Hết using => Dispose
            }
            // Forces a full collection after the payload buffers go out of scope, waits for
            // finalizers, then collects again.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Starts an upload of fileSend to the phone address in txtIpPhone and returns at once
        /// without awaiting it.
        /// </summary>
        private void SendPhone(string fileSend)
        {
            try
            {
                // The URL is built before Task.Run, so the text box is read on the calling thread
                // and not inside the background task.
                string iphoneAddress = "http://" + txtIpPhone.Text + "/upload.json";
                // The task is discarded, so the catch below only covers starting it. Errors raised
                // inside the upload, such as a failed file read, are logged by the task itself.
                Task.Run(async () =>
                {
                    try
                    {
                        await UploadFileToVlcLikeFetch(fileSend, iphoneAddress);
                    }
                    catch (Exception ex)
                    {
                        Logs($"❌ Exception: {ex.Message}");
                    }
                });
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the lines of richListVideo trimmed, skipping blank and whitespace-only lines.
        /// Order and duplicates are kept; for example, "  a.mp4 " becomes "a.mp4".
        /// </summary>
        private List<string> GetRichTextVideo()
        {
            List<string> listReturn = new List<string>();

            foreach (string line in richListVideo.Lines)
            {
                if (string.IsNullOrWhiteSpace(line)) continue; // Bỏ qua các dòng rỗng hoặc chỉ chứa khoảng trắng

                listReturn.Add(line.Trim()); // Cắt bỏ khoảng trắng đầu cuối & thêm vào danh sách
            }

            return listReturn;
        }

        /// <summary>
        /// Returns the bare file name when folderPath holds exactly one file at its top level; zero
        /// files or more than one give an empty string. Subfolders are not counted, and a missing
        /// folder throws.
        /// </summary>
        private string GetFileFolderDownload(string folderPath)
        {
            string[] files = Directory.GetFiles(folderPath);
            int count = files.Length;
            string path = "";
            if (count == 1)
            {
                path = Path.GetFileName(files[0]);
            }
            return path;
        }

        /// <summary>
        /// Deletes a folder tree even when it contains read-only items. A path that does not exist
        /// is ignored, and other failures propagate.
        /// </summary>
        private void ForceDeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                // Bỏ thuộc tính của các file và thư mục con trước khi xóa
                foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    // Recursive Directory.Delete fails on read-only files, so every attribute is
                    // reset to Normal first.
                    File.SetAttributes(file, FileAttributes.Normal);
                }
                foreach (var dir in Directory.GetDirectories(path, "*", SearchOption.AllDirectories))
                {
                    File.SetAttributes(dir, FileAttributes.Normal);
                }

                // This runs only after every file and subfolder has been reset, because the delete
                // then removes the whole tree in one call.
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Sets lbStatus from any thread by running the assignment on the UI thread, and waits
        /// until it is done. Any exception, such as from a label whose handle is gone, is ignored.
        /// </summary>
        private void UpdateStatus(string message)
        {
            try
            {
                lbStatus.Invoke(new Action(() => lbStatus.Text = message));
            }
            catch { }
        }

        /// <summary>
        /// Same as UpdateStatus, but writes to lbAdvanceStatus.
        /// </summary>
        private void UpdateStatusAdvance(string message)
        {
            try
            {
                lbAdvanceStatus.Invoke(new Action(() => lbAdvanceStatus.Text = message));
            }
            catch { }
        }
    }
}
