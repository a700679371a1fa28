/*
 * Builds one label and text box per entry of Fields. Saving turns the boxes into a column-to-value
 * map and passes it to Save, which writes one new channels row. frmUpdateProfile reuses the same
 * boxes and overrides Save to change chosen rows instead.
 */
using Render.Libs;

namespace Render
{
    /// <summary>
    /// Asks the channel columns that the channel list shows and inserts them as a new row of
    /// channels in data.db; the stats columns are left to "Thống kê".
    /// </summary>
    public class frmAddProfile : Form
    {
        /// <summary>
        /// Each pair is a channels column name, which keys Boxes and the saved map, and the label
        /// shown beside its box; each row sits 30 pixels below the one before.
        /// </summary>
        protected static readonly string[][] Fields =
        {
            new[] { "profile_gologin", "Hồ sơ" }, new[] { "name_group", "Nhóm" }, new[] { "code_tiktok", "Mã kênh" },
            new[] { "username_tiktok", "Tên tiktok" }, new[] { "max_upload", "Một ngày" }, new[] { "once_upload", "Một lần" },
            new[] { "note", "Ghi chú" }, new[] { "proxy", "Proxy" }, new[] { "split_ai", "Cắt A.I" }
        };
        protected readonly Dictionary<string, TextBox> Boxes = new Dictionary<string, TextBox>();

        public frmAddProfile()
        {
            Text = "Thêm kênh";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Nine fields give a client area 320 pixels high: 9 * 30 for the rows plus room for
            // the save button at 285.
            ClientSize = new Size(360, Fields.Length * 30 + 50);
            for (int i = 0; i < Fields.Length; i++)
            {
                Controls.Add(new Label { Text = Fields[i][1], Location = new Point(12, 15 + i * 30), AutoSize = true });
                Boxes[Fields[i][0]] = new TextBox { Name = Fields[i][0], Location = new Point(110, 12 + i * 30), Width = 235 };
                Controls.Add(Boxes[Fields[i][0]]);
            }
            var btnSave = new Button { Name = "btnSave", Text = "Lưu", Location = new Point(270, Fields.Length * 30 + 15) };
            btnSave.Click += (s, e) =>
            {
                var values = new Dictionary<string, object>();
                foreach (var box in Boxes)
                {
                    // Columns ending in _upload are stored as numbers: "5" gives 5, while blank or
                    // non-numeric text gives 0. Every other column keeps its trimmed text.
                    values[box.Key] = box.Key.EndsWith("_upload") ? int.TryParse(box.Value.Text, out int n) ? n : 0 : (object)box.Value.Text.Trim();
                }
                Save(values);
                Close();
            };
            Controls.Add(btnSave);
            AcceptButton = btnSave;
        }

        protected virtual void Save(Dictionary<string, object> values)
        {
            new SqliteHelper("data.db").Insert("channels", values);
        }
    }
}
