// Tab "Quản lí tệp": the file buttons that work on the codes of richInputManager.
using System.ComponentModel;
using System.Text;
using Render.Libs;

namespace Render
{
    public partial class Main : Form
    {
        /// <summary>
        /// Renames the files of the folder held by richInputManager to 1, 2, 3... (each keeps its
        /// extension) and writes map.txt, one "number|original name" line per renamed file, which
        /// btnRestoreNameFile reads back.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            RunFilesJob(btnRenameToNumber, () =>
            {
                string rootFolder = richInputManager.Text;
                if (!Directory.Exists(rootFolder))
                {
                    LogsManager($"Error: Folder '{rootFolder}' not found.");
                    return;
                }
                List<string> map = new List<string>();
                int number = 0;
                foreach (string filePath in Directory.GetFiles(rootFolder).Where(f => Path.GetFileName(f) != "map.txt").OrderBy(f => f))
                {
                    number++;
                    string originalName = Path.GetFileName(filePath);
                    if (RenameLogged(filePath, number + Path.GetExtension(originalName)))
                    {
                        map.Add($"{number}|{originalName}");
                    }
                }
                File.WriteAllLines(Path.Combine(rootFolder, "map.txt"), map, Encoding.UTF8);
                LogsManager($"Renamed {map.Count} files to numbers, names kept in map.txt.");
            });
        }

        /// <summary>
        /// The inverse of btnRestoreFiles: moves each code folder's source videos into its "backup"
        /// subfolder, replacing a backup file of the same name.
        /// </summary>
        private void btnBackupFiles_Click(object sender, EventArgs e)
        {
            RunFilesJob(btnBackupFiles, () =>
            {
                LogsManager("Moving source videos to 'backup'...\n");
                ForEachCodeFolder((code, codeFolder) =>
                {
                    string backupFolder = Path.Combine(codeFolder, "backup");
                    Directory.CreateDirectory(backupFolder);
                    foreach (string filePath in HelperCommon.GetTopMp4Files(codeFolder, int.MaxValue))
                    {
                        string newPath = Path.Combine(backupFolder, Path.GetFileName(filePath));
                        try
                        {
                            File.Delete(newPath);
                            File.Move(filePath, newPath);
                            LogsManager($"  Moved: {filePath} -> {newPath}");
                        }
                        catch (Exception ex)
                        {
                            LogsManager($"  Error moving {filePath}: {ex.Message}");
                        }
                    }
                });
                LogsManager("Backup completed.");
            });
        }

        /// <summary>
        /// Renames each code folder's videos with RemoveSpecialCharacters; a name already taken is
        /// logged and that video keeps its name.
        /// </summary>
        private void btnNormalFiles_Click(object sender, EventArgs e)
        {
            RunFilesJob(btnNormalFiles, () =>
            {
                LogsManager("Normalising video names...\n");
                ForEachCodeFolder((code, codeFolder) =>
                {
                    foreach (string filePath in HelperCommon.GetTopMp4Files(codeFolder, int.MaxValue))
                    {
                        string name = Path.GetFileName(filePath);
                        string newName = RemoveSpecialCharacters(name);
                        if (newName != name)
                        {
                            RenameLogged(filePath, newName);
                        }
                    }
                });
                LogsManager("Normalise completed.");
            });
        }

        /// <summary>
        /// Deletes the files of each code folder that the export does not take (all but its .mp4
        /// videos, such as partial downloads); subfolders are left alone.
        /// </summary>
        private void btnDeleteFilesNotRender_Click(object sender, EventArgs e)
        {
            RunFilesJob(btnDeleteFilesNotRender, () =>
            {
                LogsManager("Deleting files that are not videos...\n");
                ForEachCodeFolder((code, codeFolder) =>
                {
                    foreach (string filePath in Directory.GetFiles(codeFolder).Except(HelperCommon.GetTopMp4Files(codeFolder, int.MaxValue)))
                    {
                        try
                        {
                            File.Delete(filePath);
                            LogsManager($"  Deleted: {filePath}");
                        }
                        catch (Exception ex)
                        {
                            LogsManager($"  Error deleting {filePath}: {ex.Message}");
                        }
                    }
                });
                LogsManager("Cleanup completed.");
            });
        }

        private void btnCountFilesRender_Click(object sender, EventArgs e)
        {
            CountVideos(btnCountFilesRender, "render");
        }

        private void btnCountFilesTotal_Click(object sender, EventArgs e)
        {
            CountVideos(btnCountFilesTotal, "");
        }

        // Logs "code: n" for the videos of each code folder's subFolder ("" for the folder itself),
        // then the total.
        private void CountVideos(Button button, string subFolder)
        {
            RunFilesJob(button, () =>
            {
                int total = 0;
                ForEachCodeFolder((code, codeFolder) =>
                {
                    int count = HelperCommon.GetTopMp4Files(Path.Combine(codeFolder, subFolder), int.MaxValue).Count;
                    total += count;
                    LogsManager($"{code}: {count}");
                });
                LogsManager($"Total: {total}");
            });
        }

        // Runs job on a BackgroundWorker with its button disabled meanwhile and the result box
        // cleared; an error that escapes the job is logged.
        private void RunFilesJob(Button button, Action job)
        {
            button.Enabled = false;
            richResultManager.Clear();
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, ev) => job();
            worker.RunWorkerCompleted += (s, ev) =>
            {
                if (ev.Error != null)
                {
                    LogsManager($"Error: {ev.Error.Message}");
                }
                Invoke(new MethodInvoker(() => button.Enabled = true));
            };
            worker.RunWorkerAsync();
        }

        // Calls job(code, folder) for each code of richInputManager under txtFolderVideoAi, or for
        // every sub-folder of it when the list is empty; missing folders are logged and skipped.
        private void ForEachCodeFolder(Action<string, string> job)
        {
            string rootFolder = txtFolderVideoAi.Text;
            if (!Directory.Exists(rootFolder))
            {
                LogsManager($"Error: Root folder '{rootFolder}' not found.");
                return;
            }
            List<string> codes = HelperCommon.GetContentRichtext(richInputManager);
            foreach (string code in codes.Count > 0 ? codes : HelperCommon.getListFolder(rootFolder))
            {
                string codeFolder = Path.Combine(rootFolder, code);
                if (!Directory.Exists(codeFolder))
                {
                    LogsManager($"  Error: Folder '{codeFolder}' not found.");
                    continue;
                }
                job(code, codeFolder);
            }
        }

        // Renames the file in its folder and logs it; false when the name is taken or the rename fails.
        private bool RenameLogged(string filePath, string newName)
        {
            if (HelperCommon.RenameFile(filePath, newName))
            {
                LogsManager($"  Renamed: {Path.GetFileName(filePath)} -> {newName}");
                return true;
            }
            LogsManager($"  Error renaming {Path.GetFileName(filePath)} to {newName}");
            return false;
        }
    }
}
