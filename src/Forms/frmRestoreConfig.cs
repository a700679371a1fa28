using System.IO.Compression;

namespace Render
{
    /// <summary>
    /// Brings the presets of a frmBackupConfig archive back into AdvanceConfig/, over the ones of
    /// the same name; the newest archive in BackupConfig/ is offered first.
    /// </summary>
    public class frmRestoreConfig : frmArchiveConfig
    {
        public frmRestoreConfig() : base("Khôi phục", new OpenFileDialog(), path =>
        {
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    entry.ExtractToFile(Path.Combine(configFolder, entry.Name), true);
                }
            }
        })
        {
            if (Directory.Exists(backupFolder))
            {
                txtPath.Text = Directory.GetFiles(backupFolder, "*.zip").OrderBy(f => f).LastOrDefault() ?? "";
            }
        }
    }
}
