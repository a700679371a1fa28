using Render.Libs;

namespace Render
{
    /// <summary>
    /// The add dialog's fields for the chosen channels: each filled field is written to every
    /// chosen channel, a blank one keeps what each channel has.
    /// </summary>
    public class frmUpdateProfile : frmAddProfile
    {
        private readonly List<string> _ids;

        public frmUpdateProfile(List<string> ids)
        {
            _ids = ids;
            Text = $"Cập nhật {ids.Count} kênh (để trống = giữ nguyên)";
        }

        protected override void Save(Dictionary<string, object> values)
        {
            var changed = values.Where(v => Boxes[v.Key].Text.Trim() != "").ToDictionary(v => v.Key, v => v.Value);
            if (changed.Count == 0) return;
            var db = new SqliteHelper("data.db");
            foreach (var id in _ids)
            {
                db.Update("channels", changed, "id_channel = @id_channel", new Dictionary<string, object> { { "id_channel", id } });
            }
        }
    }
}
