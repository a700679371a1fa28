/*
 * Handles the main form's clicks for two jobs: housekeeping of per-code work folders, and
 * automated rendering. Each housekeeping handler runs on a BackgroundWorker. It disables its
 * button through Invoke, reads codes from richInputManager one per line (some handlers fall back
 * to every subfolder when the list is empty), and reports through LogsManager. Rendering is a
 * producer/consumer pipeline. StartProcessing builds a BlockingCollection of VideoInfo, a profile
 * pool gated by a SemaphoreSlim, numThreads consumers and one producer polling GetNewVideoAsync.
 * StopProcessing cancels the producer, awaits it, then completes the queue so consumers drain and
 * exit.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Render.Libs;
using System.ComponentModel;
using System.Diagnostics;
using Render;
using System.Text;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections;
using static Render.Libs.HelperDatagridview;
using System.Collections.Concurrent;
using Microsoft.Win32;

namespace Render;

public partial class Main : System.Windows.Forms.Form
{
    /// <summary>
    /// Moves every file from each code's "backup" subfolder back into the code folder itself. The
    /// codes come from the input list, or from all subfolders of the root when the list is empty.
    /// </summary>
    private void btnRestoreFiles_Click(object sender, EventArgs e)
    {
        BackgroundWorker worker = new BackgroundWorker();

        // DoWork runs on a pool thread, so control updates go through Invoke; the button stays
        // disabled until RunWorkerCompleted re-enables it.
        worker.DoWork += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnRestoreFiles.Enabled = false));

            try
            {
                Invoke(new MethodInvoker(() => richResultManager.Clear()));
                string rootFolder = txtFolderVideoAi.Text;
                LogsManager("Restoring files from 'backup' to code folders...\n");

                // The missing-root case is only logged and execution continues; in the empty-list
                // branch the enumeration then throws and the outer catch logs the error, without
                // the completion message.
                if (!Directory.Exists(rootFolder))
                {
                    LogsManager($"Error: Root folder '{rootFolder}' not found.");
                }

                var lines = richInputManager.Lines.ToList();

                if (lines.Count > 0)
                {
                    foreach (string code in lines)
                    {
                        string backupFolder = Path.Combine(rootFolder, code, "backup");
                        string destinationFolder = Path.Combine(rootFolder, code);

                        // Creating the backup folder first guarantees EnumerateFiles has a
                        // directory to read; for an already existing folder the call does nothing.
                        Directory.CreateDirectory(backupFolder);

                        foreach (string filePath in Directory.EnumerateFiles(backupFolder))
                        {
                            string fileName = Path.GetFileName(filePath);
                            string newPath = Path.Combine(destinationFolder, fileName);
                            try
                            {
                                // A file of the same name in the code folder is deleted first, so
                                // it is replaced by the backup copy; a per-file failure is logged and
                                // the loop continues with the next file.
                                File.Delete(newPath);
                                File.Move(filePath, newPath);
                                LogsManager($"  Moved: {filePath} -> {newPath}");
                            }
                            catch (Exception ex)
                            {
                                LogsManager($"  Error moving {filePath}: {ex.Message}");
                            }
                        }
                    }
                }
                else
                {
                    foreach (string codeFolder in Directory.EnumerateDirectories(rootFolder))
                    {
                        string backupFolder = Path.Combine(codeFolder, "backup");
                        // Unlike the listed-codes branch, a subfolder without "backup" is skipped
                        // rather than given an empty one.
                        if (Directory.Exists(backupFolder))
                        {
                            foreach (string filePath in Directory.EnumerateFiles(backupFolder))
                            {
                                string fileName = Path.GetFileName(filePath);
                                string newPath = Path.Combine(codeFolder, fileName);
                                try
                                {
                                    File.Delete(newPath);
                                    File.Move(filePath, newPath);
                                    LogsManager($"  Restored: {filePath} -> {newPath}");
                                }
                                catch (Exception ex)
                                {
                                    LogsManager($"  Error restoring {filePath}: {ex.Message}");
                                }
                            }
                        }
                    }
                }
                LogsManager("Restore completed.");
            }
            catch (Exception ex)
            {
                LogsManager($"Error: {ex.Message}");
            }
        };

        worker.RunWorkerCompleted += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnRestoreFiles.Enabled = true));
        };

        worker.RunWorkerAsync();
    }

    /// <summary>
    /// For each code folder, deletes backup files whose name has no counterpart in the sibling
    /// "render" folder. Example: backup holds a.mp4 and b.mp4 and render holds only a.mp4, so b.mp4
    /// is deleted.
    /// </summary>
    private void btnDeleteFilesBackup_Click(object sender, EventArgs e)
    {
        BackgroundWorker worker = new BackgroundWorker();

        worker.DoWork += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnDeleteFilesBackup.Enabled = false));

            Invoke(new MethodInvoker(() => richResultManager.Clear()));
            string rootFolder = txtFolderVideoAi.Text;
            LogsManager($"Deleting files in 'backup' that do not exist in '{rootFolder}'...\n");

            if (!Directory.Exists(rootFolder))
            {
                LogsManager($"Error: Root folder '{rootFolder}' not found.");
            }

            var lines = richInputManager.Lines.ToList();

            if (lines.Count > 0)
            {
                foreach (string code in lines)
                {
                    string renderFolder = Path.Combine(rootFolder, code, "render");
                    string backupFolder = Path.Combine(rootFolder, code, "backup");

                    // Codes without a backup folder have nothing to prune and are skipped before
                    // any render lookup.
                    if (!Directory.Exists(backupFolder)) continue;

                    // When the render folder is missing the set stays empty, so every file in that
                    // backup folder is deleted.
                    HashSet<string> renderFiles = new HashSet<string>();
                    if (Directory.Exists(renderFolder))
                    {
                        // Only file names are compared, not contents or sizes; the HashSet default
                        // comparer is ordinal and case-sensitive, so "A.mp4" in render does not
                        // protect "a.mp4" in backup.
                        renderFiles = new HashSet<string>(Directory.EnumerateFiles(renderFolder).Select(Path.GetFileName));
                    }
                    foreach (string backupFile in Directory.EnumerateFiles(backupFolder))
                    {
                        string fileName = Path.GetFileName(backupFile);
                        if (!renderFiles.Contains(fileName))
                        {
                            try
                            {
                                File.Delete(backupFile);
                                LogsManager($"  Deleted: {backupFile}");
                            }
                            catch (Exception ex)
                            {
                                LogsManager($"  Error deleting {backupFile}: {ex.Message}");
                            }
                        }
                    }
                }
            }
            else
            {
                // Same pruning applied to every subfolder of the root when no codes are listed.
                foreach (string codeFolder in Directory.EnumerateDirectories(rootFolder))
                {
                    string renderFolder = Path.Combine(codeFolder, "render");
                    string backupFolder = Path.Combine(codeFolder, "backup");

                    if (!Directory.Exists(backupFolder)) continue;

                    HashSet<string> renderFiles = new HashSet<string>();
                    if (Directory.Exists(renderFolder))
                    {
                        renderFiles = new HashSet<string>(Directory.EnumerateFiles(renderFolder).Select(Path.GetFileName));
                    }
                    foreach (string backupFile in Directory.EnumerateFiles(backupFolder))
                    {
                        string fileName = Path.GetFileName(backupFile);
                        if (!renderFiles.Contains(fileName))
                        {
                            try
                            {
                                File.Delete(backupFile);
                                LogsManager($"  Deleted: {backupFile}");
                            }
                            catch (Exception ex)
                            {
                                LogsManager($"  Error deleting {backupFile}: {ex.Message}");
                            }
                        }
                    }
                }
            }
            LogsManager("Cleanup completed.");
        };

        worker.RunWorkerCompleted += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnDeleteFilesBackup.Enabled = true));
        };

        worker.RunWorkerAsync();
    }

    /// <summary>
    /// Makes the root's subfolders match the list exactly: it creates missing listed folders, then
    /// recursively deletes every other subfolder. An empty list does neither, so nothing is
    /// removed.
    /// </summary>
    private void btnDeleteFolderNotList_Click(object sender, EventArgs e)
    {
        BackgroundWorker worker = new BackgroundWorker();

        worker.DoWork += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnDeleteFolderNotList.Enabled = false));

            Invoke(new MethodInvoker(() => richResultManager.Clear()));
            string rootFolder = txtFolderVideoAi.Text;
            LogsManager("Ensure folders in list exist, and delete others...\n");

            // Here a missing root is created rather than only reported, so the later enumeration
            // has a directory to read.
            if (!Directory.Exists(rootFolder))
            {
                try
                {
                    Directory.CreateDirectory(rootFolder);
                    LogsManager($"  Created root folder: {rootFolder}");
                }
                catch (Exception ex)
                {
                    LogsManager($"  Fatal error creating root folder {rootFolder}: {ex.Message}");
                }
            }

            var lines = richInputManager.Lines.ToList();

            if (lines.Count > 0)
            {
                // Duplicate lines collapse into one entry. Matching is ordinal and case-sensitive,
                // so a folder named "abc" is deleted when the list says "ABC".
                HashSet<string> desiredFolders = new HashSet<string>(lines);

                foreach (string folderName in desiredFolders)
                {
                    string path = Path.Combine(rootFolder, folderName);
                    if (!Directory.Exists(path))
                    {
                        try
                        {
                            Directory.CreateDirectory(path);
                            LogsManager($"  Created folder: {folderName}");
                        }
                        catch (Exception ex)
                        {
                            LogsManager($"  Error creating folder {folderName}: {ex.Message}");
                        }
                    }
                }

                // The listing is materialised with ToList before any deletion, so the loop does
                // not enumerate a directory it is modifying.
                var existingFolders = Directory.EnumerateDirectories(rootFolder).ToList();
                foreach (string folderPath in existingFolders)
                {
                    string folderName = Path.GetFileName(folderPath);
                    if (!desiredFolders.Contains(folderName))
                    {
                        try
                        {
                            // Recursive delete removes the folder with all its backups and
                            // renders; failures such as locked files are logged per folder.
                            Directory.Delete(folderPath, true);
                            LogsManager($"  Deleted folder: {folderName}");
                        }
                        catch (Exception ex)
                        {
                            LogsManager($"  Error deleting folder {folderName}: {ex.Message}");
                        }
                    }
                }
            }
            LogsManager("Folder management completed.");
        };

        worker.RunWorkerCompleted += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnDeleteFolderNotList.Enabled = true));
        };

        worker.RunWorkerAsync();
    }

    /// <summary>
    /// Deletes .xml files under the application's AdvanceConfig folder whose base name is not a
    /// listed code. Example: list "ABC" keeps ABC.xml and deletes XYZ.xml. An empty list deletes
    /// nothing.
    /// </summary>
    private void btnDeleteConfigNotList_Click(object sender, EventArgs e)
    {
        BackgroundWorker worker = new BackgroundWorker();

        worker.DoWork += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnDeleteConfigNotList.Enabled = false));

            Invoke(new MethodInvoker(() => richResultManager.Clear()));
            string startupPath = Application.StartupPath;
            string baseFolder = Path.Combine(startupPath, "AdvanceConfig");
            LogsManager("Deleting .xml files not in provided list...\n");

            // A missing folder is only logged; with a non-empty list the enumeration below then
            // throws inside DoWork.
            if (!Directory.Exists(baseFolder))
            {
                LogsManager($"Error: Base path '{baseFolder}' not found.");
            }

            var lines = richInputManager.Lines.ToList();

            if (lines.Count > 0)
            {
                HashSet<string> desiredCodes = new HashSet<string>(lines);

                var filesToProcess = Directory.EnumerateFiles(baseFolder, "*.xml");

                foreach (string xmlFile in filesToProcess)
                {
                    // The extension is stripped before comparison, so list entries are bare codes
                    // without ".xml".
                    string currentFileName = Path.GetFileNameWithoutExtension(xmlFile);

                    if (!desiredCodes.Contains(currentFileName))
                    {
                        try
                        {
                            File.Delete(xmlFile);
                            LogsManager($"  Deleted XML: {Path.GetFileName(xmlFile)}");
                        }
                        catch (Exception ex)
                        {
                            LogsManager($"  Error deleting XML {Path.GetFileName(xmlFile)}: {ex.Message}");
                        }
                    }
                }
            }
            LogsManager("XML cleanup completed.");
        };

        worker.RunWorkerCompleted += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnDeleteConfigNotList.Enabled = true));
        };

        worker.RunWorkerAsync();
    }

    /// <summary>
    /// Puts the chosen folder path into richInputManager, which btnRestoreNameFile reads as its
    /// root folder.
    /// </summary>
    private void btnSelectFolderPassTiktok_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog fbd = new FolderBrowserDialog();
        if (fbd.ShowDialog() == DialogResult.OK)
        {
            string folderPath = fbd.SelectedPath;
            richInputManager.Text = folderPath;
        }
    }

    /// <summary>
    /// Renames files back to their original names using map.txt in the folder held by
    /// richInputManager. Each map line has the form "random|original".
    /// </summary>
    private void btnRestoreNameFile_Click(object sender, EventArgs e)
    {
        BackgroundWorker worker = new BackgroundWorker();

        worker.DoWork += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnRestoreNameFile.Enabled = false));

            Invoke(new MethodInvoker(() => richResultManager.Clear()));
            string rootFolder = richInputManager.Text;
            string mapFileName = Path.Combine(rootFolder, "map.txt");
            string mapFilePath = Path.Combine(rootFolder, mapFileName);

            if (!File.Exists(mapFilePath))
            {
                LogsManager($"Error: Mapping file not found at '{mapFilePath}'");
            }

            try
            {
                using (StreamReader reader = new StreamReader(mapFilePath, Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (string.IsNullOrWhiteSpace(line)) continue;


                        // Split with a limit of 2 cuts only at the first '|', so everything after
                        // it becomes the original name.
                        string[] parts = line.Trim().Split(new[] { '|' }, 2);
                        if (parts.Length != 2)
                        {
                            LogsManager($"  Warning: Skipping invalid line in map file: '{line}'");
                            continue;
                        }

                        string randomName = parts[0];
                        string originalName = parts[1];


                        // The temporary file carries the random name plus the original's
                        // extension. Example: line "k3x9|Clip 01.mp4" looks for "k3x9.mp4" and
                        // renames it to "Clip 01.mp4".
                        string originalExtension = Path.GetExtension(originalName);


                        string tempFileNameToFind = randomName + originalExtension;

                        string sourcePath = Path.Combine(rootFolder, tempFileNameToFind);
                        string destinationPath = Path.Combine(rootFolder, originalName);


                        try
                        {
                            if (File.Exists(sourcePath))
                            {
                                // File.Move without overwrite throws when the original name
                                // already exists; the catch logs it and the line is left
                                // unrestored.
                                File.Move(sourcePath, destinationPath);
                            }
                            else
                            {
                                LogsManager($"  Warning: Source file not found, cannot restore: '{tempFileNameToFind}'");
                            }
                        }
                        catch (Exception ex)
                        {
                            LogsManager($"  Error restoring '{tempFileNameToFind}' to '{originalName}': {ex.Message}");
                        }
                    }
                }
                // The map file is deleted only after the whole file was read without an exception
                // escaping to the outer catch.
                LogsManager("Restored original filenames.");
                File.Delete(mapFileName);
            }
            catch (Exception ex)
            {
                LogsManager($"An unexpected error occurred while reading the map file: {ex.Message}");
            }
        };

        worker.RunWorkerCompleted += (s, ev) =>
        {
            Invoke(new MethodInvoker(() => btnRestoreNameFile.Enabled = true));
        };

        worker.RunWorkerAsync();
    }

    private void richTextBox1_TextChanged(object sender, EventArgs ex) { }

    private void tabPage8_Click(object sender, EventArgs ex)
    {

    }

    private void button4_Click(object sender, EventArgs ex)
    {

    }
    private void textBox1_TextChanged(object sender, EventArgs ex)
    {

    }

    private void button5_Click(object sender, EventArgs ex)
    {

    }

    private void groupBox19_Enter(object sender, EventArgs ex)
    {

    }

    private void label56_Click(object sender, EventArgs ex)
    {

    }

    private void textBox1_TextChanged_1(object sender, EventArgs ex)
    {

    }

    private void textBox2_TextChanged(object sender, EventArgs ex)
    {

    }

    /// <summary>
    /// Chosen folder becomes the output folder passed to VideoProcessingManager and wiped on every
    /// start click.
    /// </summary>
    private void btnSelectPathRenderFast_Click(object sender, EventArgs ex)
    {
        FolderBrowserDialog fbd = new FolderBrowserDialog();
        if (fbd.ShowDialog() == DialogResult.OK)
        {
            string folderPath = fbd.SelectedPath;
            txtPathFolderAutoRender.Text = folderPath;
        }
    }

    /// <summary>
    /// Returns the bare file names, not full paths, of the *.txt files in pathFolder, in the order
    /// Directory.GetFiles yields them. Any failure, such as a missing folder, is swallowed and
    /// yields an empty queue.
    /// </summary>
    private Queue<string> getCookieFiles(string pathFolder)
    {
        Queue<string> cookieFilesQueue = new Queue<string>();
        try
        {
            string[] txtFiles = Directory.GetFiles(pathFolder, "*.txt");

            if (txtFiles.Length > 0)
            {
                foreach (string filePath in txtFiles)
                {
                    string fileName = Path.GetFileName(filePath);
                    cookieFilesQueue.Enqueue(fileName);
                }
            }
        }
        catch (Exception)
        {
        }
        return cookieFilesQueue;
    }

    /// <summary>
    /// Guards the folder wipe in btnStartAutoRender: only a path whose root is not drive C counts.
    /// Examples: "D:\out" gives root "D:\" and true; "C:\out" gives false; a relative "out" has an
    /// empty root and gives true; null, blank or a path that makes GetPathRoot throw gives false.
    /// </summary>
    public bool IsNotOnCDrive(string path)
    {

        if (string.IsNullOrWhiteSpace(path))
            return false;

        try
        {

            string driveRoot = Path.GetPathRoot(path);


            if (string.IsNullOrWhiteSpace(driveRoot))
                return true;


            // Only the drive letter is checked, case-insensitively, so "c:\x" is rejected as well.
            if (driveRoot.Length > 0 && char.ToUpper(driveRoot[0]) == 'C')
                return false;

            // Mọi ổ khác C:\ → true
            return true;
        }
        catch (Exception)
        {

            return false;
        }
    }

    /// <summary>
    /// The button caption doubles as the run state: the start caption begins a run, anything else
    /// asks to stop. Both branches rebuild _manager from the current form values on every click.
    /// </summary>
    private async void btnStartAutoRender_Click(object sender, EventArgs ex)
    {
        try
        {
            // The output folder is emptied by deleting and recreating it, but only when a run
            // starts and it is off drive C; any failure is ignored and the run continues.
            if(btnStartAutoRender.Text == "Bắt đầu" && IsNotOnCDrive(txtPathFolderAutoRender.Text))
            {
                Directory.Delete(txtPathFolderAutoRender.Text, true);
                Directory.CreateDirectory(txtPathFolderAutoRender.Text);
            }
        }
        catch
        {

        }
        string appRootPath = Application.StartupPath;
        // Cookie names are read fresh from the "cookies" folder beside the executable and handed
        // to the new manager.
        Queue<string> queueCookies = getCookieFiles(appRootPath + "\\cookies");

        if (txtWebhook.Text == "")
        {
            _manager = new VideoProcessingManager(richHighlightAutoRender, richLogAutoRender, dgvAutoRender, txtPortGPM.Text, txtPathFolderAutoRender.Text, true, queueCookies, txtTimeDelay.Text, numIgnoreRender.Value.ToString(), lbDownload);
            if (btnStartAutoRender.Text == "Bắt đầu")
            {
                btnStartAutoRender.Enabled = false;
                // Non-blank profile lines, trimmed, form the profileIds array sent as JSON-like
                // payload to the local workers service.
                var lines = richProfileAutoRender.Lines;
                var profileIds = new List<string>();
                foreach (var line in lines)
                {
                    if (!string.IsNullOrWhiteSpace(line))
                        profileIds.Add(line.Trim());
                }
                string[] profileIdsArray = profileIds.ToArray();
                var myLaunch = new Dictionary<string, object> { { "profileIds", profileIdsArray } };
                string apiUrl = $"http://localhost:3001/api/workers/start";
                // The start request is fire-and-forget on the thread pool; processing starts
                // without waiting for the service's answer.
                _ = Task.Run(() => _manager.SendPostRequestAsync(myLaunch, apiUrl));
                btnStartAutoRender.Enabled = true;
                StartProcessing();
                btnStartAutoRender.Text = "Dừng";
                btnStartAutoRender.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                DialogResult result = MessageBox.Show("Bạn muốn dừng lại ?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    btnStartAutoRender.Enabled = false;
                    try
                    {
                        var lines = richProfileAutoRender.Lines;
                        var profileIds = new List<string>();
                        foreach (var line in lines)
                        {
                            if (!string.IsNullOrWhiteSpace(line))
                                profileIds.Add(line.Trim());
                        }
                        string[] profileIdsArray = profileIds.ToArray();
                        var myLaunch = new Dictionary<string, object> { { "profileIds", profileIdsArray } };
                        string apiUrl = $"http://localhost:3001/api/workers/stop";
                        // The stop request is also not awaited, so StopProcessing below runs
                        // regardless of whether the service received it.
                        _ = Task.Run(() => _manager.SendPostRequestAsync(myLaunch, apiUrl));
                    }
                    catch { }
                    btnStartAutoRender.Enabled = true;
                    // Awaiting StopProcessing keeps the caption unchanged until the producer has
                    // finished and the queue is completed.
                    await StopProcessing();
                    btnStartAutoRender.Text = "Bắt đầu";
                    btnStartAutoRender.ForeColor = System.Drawing.Color.Black;
                }
            }
        }
        else
        {
            _manager = new VideoProcessingManager(richHighlightAutoRender, richLogAutoRender, dgvAutoRender, txtPortGPM.Text, txtPathFolderAutoRender.Text, true, queueCookies, txtTimeDelay.Text, numIgnoreRender.Value.ToString(), lbDownload);
            if (btnStartAutoRender.Text == "Bắt đầu")
            {
                btnStartAutoRender.Enabled = false;
                // With a webhook set, GetNewVideoAsync is called repeatedly until it returns null,
                // and every video it returns here is dropped; only videos arriving after this loop
                // reach the queue.
                while (true)
                {
                    var video = await GetNewVideoAsync();
                    if (video == null)
                    {
                        break;
                    }
                }
                var lines = richProfileAutoRender.Lines;
                var profileIds = new List<string>();
                foreach (var line in lines)
                {
                    if (!string.IsNullOrWhiteSpace(line))
                        profileIds.Add(line.Trim());
                }
                string[] profileIdsArray = profileIds.ToArray();
                var myLaunch = new Dictionary<string, object> { { "profileIds", profileIdsArray } };
                string apiUrl = $"http://localhost:3001/api/workers/start";
                _ = Task.Run(() => _manager.SendPostRequestAsync(myLaunch, apiUrl));
                btnStartAutoRender.Enabled = true;
                StartProcessing();
                btnStartAutoRender.Text = "Dừng";
                btnStartAutoRender.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                DialogResult result = MessageBox.Show("Bạn muốn dừng lại ?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    btnStartAutoRender.Enabled = false;
                    try
                    {
                        var lines = richProfileAutoRender.Lines;
                        var profileIds = new List<string>();
                        foreach (var line in lines)
                        {
                            if (!string.IsNullOrWhiteSpace(line))
                                profileIds.Add(line.Trim());
                        }
                        string[] profileIdsArray = profileIds.ToArray();
                        var myLaunch = new Dictionary<string, object> { { "profileIds", profileIdsArray } };
                        string apiUrl = $"http://localhost:3001/api/workers/stop";
                        _ = Task.Run(() => _manager.SendPostRequestAsync(myLaunch, apiUrl));
                    }
                    catch { }
                    btnStartAutoRender.Enabled = true;
                    await StopProcessing();
                    btnStartAutoRender.Text = "Bắt đầu";
                    btnStartAutoRender.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

    }


    private void button3_Click(object sender, EventArgs ex)
    {
        SaveConfig();
    }

    /// <summary>
    /// Asks the manager to stop each selected video by id. This relies on _manager having been
    /// created by a start click.
    /// </summary>
    private void btnDeleteAutoRender_Click(object sender, EventArgs ex)
    {
        var idVideos = GetSelectedVideoIds(dgvAutoRender);
        foreach (var idVideo in idVideos)
        {
            _manager.RequestStop(idVideo);
        }

    }

    /// <summary>
    /// Collects the "idVideo" cell of each selected row, skipping null or empty values.
    /// </summary>
    public List<string> GetSelectedVideoIds(DataGridView dgv)
    {
        var videoIds = new List<string>();
        foreach (DataGridViewRow row in dgv.SelectedRows)
        {
            string idVideo = row.Cells["idVideo"].Value?.ToString();
            if (!string.IsNullOrEmpty(idVideo))
            {
                videoIds.Add(idVideo);
            }
        }
        return videoIds;
    }

    /// <summary>
    /// Keeps the log bounded: once it exceeds MaxLines, the oldest TrimLines lines are dropped, and
    /// the caret is moved to the end so the newest entry stays visible.
    /// </summary>
    private void richLogAutoRender_TextChanged(object sender, EventArgs ex)
    {
        if (richLogAutoRender.Lines.Length > MaxLines)
        {
            richLogAutoRender.Lines = richLogAutoRender.Lines.Skip(TrimLines).ToArray();
        }
        richLogAutoRender.SelectionStart = richLogAutoRender.Text.Length;
        richLogAutoRender.ScrollToCaret();
    }

    private void dgvAutoRender_CellContentClick(object sender, DataGridViewCellEventArgs ex)
    {

    }

    private void groupBox21_Enter(object sender, EventArgs e)
    {

    }

    private void groupBox18_Enter(object sender, EventArgs e)
    {

    }

    private void groupBox22_Enter(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Stores the chosen colour only as the panel's BackColor.
    /// </summary>
    private void btnColorLogo_Click(object sender, EventArgs e)
    {
        using (ColorDialog colorDialog = new ColorDialog())
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Color selectedColor = colorDialog.Color;

                panelColorLogo.BackColor = selectedColor;
            }
        }
    }

    private void btnOpenFolder_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Opens logs.txt beside the executable in Notepad; it does nothing when the file is absent and
    /// ignores start failures.
    /// </summary>
    private void btnOpenWeb_Click(object sender, EventArgs e)
    {
        string logFile = Path.Combine(Application.StartupPath, "logs.txt");
        if (!File.Exists(logFile))
        {
            return;
        }

        try
        {
            var psi = new ProcessStartInfo
            {
                FileName = "notepad.exe",
                Arguments = logFile,
                UseShellExecute = true
            };
            Process.Start(psi);
        }
        catch
        {

        }
    }

    // Request
    public void StartProcessing()
    {
        // A second start while running is ignored, so queues and consumers are never duplicated.
        if (_isRunning) return;

        try
        {
            _requestQueue = new BlockingCollection<VideoInfo>();
            _profileQueueB = new BlockingCollection<string>();
            _isRunning = true;
            _cts = new CancellationTokenSource();
            string[] profilesLines = richProfileAutoRender.Lines.Where(line => !string.IsNullOrWhiteSpace(line)).ToArray();
            // The profile pool gets numThreads entries, the trimmed non-blank profile lines in
            // turn; with no profile line, each entry is blank.
            for (int i = 0; i < (int)numThreads.Value; i++)
            {
                _profileQueueB.Add(profilesLines.Length > 0 ? profilesLines[i % profilesLines.Length].Trim() : "");
            }
            // The semaphore count equals the number of profile slots, so a consumer that passes
            // WaitAsync normally finds a profile to Take.
            _profileSemaphore = new SemaphoreSlim((int)numThreads.Value);
            LogsAutoRender($"Đã khởi tạo {numThreads.Value} threads");
            for (int i = 0; i < (int)numThreads.Value; i++)
            {
                // Each consumer loops over the shared queue until CompleteAdding is called and the
                // queue is empty.
                Task.Run(ProcessRequestAsync);
            }
            _producerTask = Task.Run(() => GetRequestsAndAddToQueueAsync(_cts.Token));
        }
        catch
        {

        }
    }

    public async Task StopProcessing()
    {
        try
        {
            if (_isRunning)
            {
                _isRunning = false;

                // Cancellation stops the producer's polling loop; awaiting it before
                // CompleteAdding ensures no Add happens on a completed collection.
                _cts.Cancel();
                await _producerTask;

                // After CompleteAdding, consumers finish the items already queued and then leave
                // their loops; running renders are not cancelled here.
                _requestQueue.CompleteAdding();
                LogsAutoRender("Đã dừng tự động hoá");
            }
        }
        catch
        {

        }
    }

    private async Task ProcessRequestAsync()
    {
        foreach (var video in _requestQueue.GetConsumingEnumerable())
        {
            // Each request first takes a semaphore slot and a profile id, so at most numThreads
            // videos render at once, each with its own borrowed profile.
            await _profileSemaphore.WaitAsync();
            string profileId = _profileQueueB.Take();

            try
            {
                // Xử lý từng yêu cầu đồng bộ trong mỗi task
                if (!VideoIdExists(dgvAutoRender, video.IdVideo))
                {
                    if (!videoProcessed.Contains(video.IdVideo))
                    {
                        videoProcessed.Add(video.IdVideo);
                        AddRow(dgvAutoRender, video);
                        // The shared clipboardMutex is handed to every render so clipboard use is
                        // serialised across the parallel workers.
                        await _manager.StartProcessingAsync(video, profileId, clipboardMutex);
                    }
                }
            }
            catch (Exception ex)
            {
                // log lỗi
                LogsAutoRender($"Lỗi khi xử lý video {video.IdVideo}: {ex.Message}");
            }
            finally
            {
                // The slot and the profile are returned in finally, so a failed or skipped video
                // never shrinks the pool.
                _profileSemaphore.Release();
                _profileQueueB.Add(profileId);
            }
        }
    }

    /// <summary>
    /// Polls GetNewVideoAsync about once per second until cancelled. Each video found is queued and
    /// followed by a one-second pause before the next poll.
    /// </summary>
    private async Task GetRequestsAndAddToQueueAsync(CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            try
            {
                var video = await GetNewVideoAsync();
                if (video != null)
                {
                    LogsAutoRender($"Đã nhận video mới: {video.IdVideo}");
                    _requestQueue.Add(video);
                    await Task.Delay(TimeSpan.FromMilliseconds(1000), token);
                }
                else
                {
                    await Task.Delay(TimeSpan.FromSeconds(1), token);
                }
            }
            catch (TaskCanceledException)
            {
                break;
            }
            catch (Exception)
            {
                // Not cancelled with the token: a stop during this pause ends the loop at its
                // check, so the producer finishes and StopProcessing completes the queue.
                await Task.Delay(TimeSpan.FromSeconds(1));
            }
        }
    }
}
