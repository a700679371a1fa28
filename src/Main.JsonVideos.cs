/*
 * Reads a video list from JSON through HelperCommon.ReadJsonFileVideo and works on its items. The
 * click handler pulls each item's link, resolution, output folder and subtitle language into
 * locals. GetJsonItem groups source links by output folder name, and RemoveSpecialCharacters
 * strips characters from a string.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.IO;
using System.Windows.Forms;
using Render.Libs;

namespace Render
{
    public partial class Main : Form
    {
        private void btnCheckFiles_Click(object sender, EventArgs e)
        {
            var jsonText = Libs.HelperCommon.ReadJsonFileVideo(@"C:\Users\Windows\Desktop\1.json");
            string schemaVersion = jsonText.json_schema_version;

            foreach (var item in jsonText.items)
            {
                string urlDesc = item.urlDesc.url;
                string resolution = item.downloadPreferences.format.video.resolution;
                string outputDir = item.downloadPreferences.outputDir;
                // Takes the first subtitle entry, so each item needs at least one.
                string lang = item.downloadPreferences.subtitles[0].lang;
                var name = Path.GetFileName(outputDir);
            }



        }

        /// <summary>
        /// Any exception while reading or walking the items is swallowed, so the caller gets the
        /// groups built so far, possibly none.
        /// </summary>
        private Dictionary<string, List<string>> GetJsonItem(string pathJson)
        { 
            Dictionary<string, List<string>> keyValues = new Dictionary<string, List<string>>();

            try
            {
                var jsonText = Libs.HelperCommon.ReadJsonFileVideo(pathJson);
                foreach (var item in jsonText.items)
                {
                    string outputDir = item.downloadPreferences.outputDir;
                    // GetFileName keeps only the last path segment, so C:\out\Show and D:\Show
                    // both key as Show and share one list.
                    var name = Path.GetFileName(outputDir);
                    string src = item.urlDesc.url;

                    if (keyValues.ContainsKey(name))
                    {
                        keyValues[name].Add(src);                           
                    }
                    else
                    {
                        var ls = new List<string>();
                        ls.Add(src);
                        keyValues.Add(name, ls);
                    }
                }
            }
            catch
            {

            }

            return keyValues;
        }


        public string RemoveSpecialCharacters(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }


            // For example, a:b?c becomes abc.
            return input.Replace("'", "").Replace("\"", "").Replace("\\", "").Replace("/", "").Replace("?", "")
                .Replace("*", "").Replace(">", "").Replace("<", "").Replace("|", "").Replace(":", "");
        }
    }
}
