/*
 * The advance tab's render ("Xuất video"): one ffmpeg run per clip onto a 1080x1920 canvas.
 * The clip is cropped ("Cắt" w%:h%, centred), stretched ("Kéo giãn" w:h:y, y off the centre),
 * zoomed ("Phóng to": "Vào" s at the first ratio, "Ra" s at the second, centre moved by "Vị trí"),
 * bent ("Phối cảnh": its corners go to TL/TR/BL/BR) and laid over a blurred copy of itself
 * (Default) or black; speed changes picture and sound. The title (the title box, else the file
 * name) is wrapped at "Số kí tự/dòng" characters and drawn centred line by line from "Vị trí Y",
 * "Độ giãn Y" pixels apart. "Chèn chữ" is drawn "Nhân bản" times at random x, rows "Khoảng cách"
 * min-max pixels apart, size and opacity in percent of the width and of full, shown "Ẩn hiện" a
 * seconds out of every a+b. The texts go to files in the input's "title" folder; without the font
 * file ffmpeg's default font draws them. background and backgroundMode are the same box ("Nền").
 */
using System.Globalization;

namespace Render.Libs
{
    public partial class RenderFfmpeg
    {
        private const int CanvasWidth = 1080;
        private const int CanvasHeight = 1920;
        private static readonly Random random = new Random();

        public void RenderVideoAdvance(string input, string outputFolder, string background, bool perspective, string crop,
            string logo, bool zoom, string zoomTime, string zoomRatio, string zoomPosition, string topLeft, string topRight,
            string bottomLeft, string bottomRight, string speed, string backgroundMode, bool preview, string fontPath,
            int titleSize, Color titleColor, Color titleBorderColor, int titleOutline, string title, string zoomTimeIn,
            int titleSpacing, int titlePosition, int titleCharsPerLine, int logoFontSize, string logoVisible, string logoMinMax,
            int logoCopies, int logoOpacity, Color logoColor, string scale)
        {
            input = Norm(input);
            outputFolder = Norm(outputFolder);
            string font = File.Exists(Norm(fontPath)) ? "fontfile=" + FilterPath(fontPath) + ":" : "";
            string name = Path.GetFileNameWithoutExtension(input);
            string titleFolder = Path.Combine(Path.GetDirectoryName(input), "title");
            Directory.CreateDirectory(titleFolder);
            Directory.CreateDirectory(outputFolder);
            double rate = Number(speed);

            string video = "[0:v]" + CropFilter(crop) + $"setpts=PTS/{Text(rate)},split=2[a][b];";
            video += $"[b]scale={CanvasWidth}:{CanvasHeight}:force_original_aspect_ratio=increase,crop={CanvasWidth}:{CanvasHeight},setsar=1,"
                + (backgroundMode == "Black" ? "drawbox=color=black:t=fill[bg];" : "boxblur=20[bg];");
            int[] size = Numbers(scale);
            video += $"[a]scale={size[0]}:{size[1]},setsar=1";
            if (zoom)
            {
                video += "," + ZoomFilter(size[0], size[1], Number(zoomTime), Number(zoomTimeIn), zoomRatio, zoomPosition);
            }
            if (perspective)
            {
                video += "," + PerspectiveFilter(topLeft, topRight, bottomLeft, bottomRight);
            }
            video += $"[fg];[bg][fg]overlay=(W-w)/2:(H-h)/2+{(size.Length > 2 ? size[2] : 0)}";

            string[] lines = WrapTitle(string.IsNullOrWhiteSpace(title) ? name : title, titleCharsPerLine);
            for (int i = 0; i < lines.Length; i++)
            {
                string lineFile = Path.Combine(titleFolder, $"{name}_{i}.txt");
                File.WriteAllText(lineFile, lines[i]);
                video += $",drawtext={font}textfile={FilterPath(lineFile)}:fontsize={titleSize}:fontcolor={Hex(titleColor)}"
                    + $":bordercolor={Hex(titleBorderColor)}:borderw={titleOutline}:x=(w-text_w)/2:y={titlePosition + i * (titleSize + titleSpacing)}";
            }
            if (!string.IsNullOrWhiteSpace(logo))
            {
                string logoFile = Path.Combine(titleFolder, name + "_logo.txt");
                File.WriteAllText(logoFile, logo);
                video += LogoFilters(FilterPath(logoFile), font, logoFontSize, logoVisible, logoMinMax, logoCopies, logoOpacity, logoColor);
            }
            video += ",format=yuv420p[v]";

            string output = Path.Combine(outputFolder, Path.GetFileName(input));
            RunProcess("ffmpeg", $"-y -i \"{input}\" -filter_complex \"{video}\" -map \"[v]\" -map 0:a? -af atempo={Text(rate)}"
                + (preview ? " -t 5" : "") + $" -c:v libx264 -preset veryfast -c:a aac \"{output}\"");
        }

        // "w:h" in percent of the clip, centred; empty for no crop.
        private static string CropFilter(string crop)
        {
            int[] part = Numbers(crop);
            return part.Length < 2 ? "" : $"crop=iw*{part[0]}/100:ih*{part[1]}/100,";
        }

        // "Vào" seconds at the first zoom of "in:out", then "Ra" seconds at the second, over again.
        private static string ZoomFilter(int width, int height, double inSeconds, double outSeconds, string ratio, string position)
        {
            string[] zooms = ratio.Split(':');
            int[] offset = Numbers(position);
            return $"fps=30,zoompan=z='if(lt(mod(it,{Text(inSeconds + outSeconds)}),{Text(inSeconds)}),{Text(Number(zooms[0]))},{Text(Number(zooms[1]))})'"
                + $":x='iw/2-iw/zoom/2+{offset[0]}':y='ih/2-ih/zoom/2+{offset[1]}':d=1:s={width}x{height}:fps=30";
        }

        // The clip's corners go to the given points "x:y".
        private static string PerspectiveFilter(string topLeft, string topRight, string bottomLeft, string bottomRight)
        {
            int[][] p = { Numbers(topLeft), Numbers(topRight), Numbers(bottomLeft), Numbers(bottomRight) };
            return $"perspective=x0={p[0][0]}:y0={p[0][1]}:x1={p[1][0]}:y1={p[1][1]}:x2={p[2][0]}:y2={p[2][1]}:x3={p[3][0]}:y3={p[3][1]}:sense=destination";
        }

        // Words into lines of at most perLine characters (a longer word stands alone).
        private static string[] WrapTitle(string title, int perLine)
        {
            var lines = new List<string>();
            string line = "";
            foreach (string word in title.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line != "" && line.Length + 1 + word.Length > perLine)
                {
                    lines.Add(line);
                    line = "";
                }
                line = line == "" ? word : line + " " + word;
            }
            if (line != "")
            {
                lines.Add(line);
            }
            return lines.ToArray();
        }

        private static string LogoFilters(string textFile, string font, int size, string visible, string minMax, int copies, int opacity, Color color)
        {
            int[] shown = Numbers(visible.Replace('-', ':'));
            int[] gap = Numbers(minMax.Replace('-', ':'));
            int fontSize = CanvasWidth * size / 100;
            string filters = "";
            int y;
            lock (random)
            {
                y = random.Next(0, gap[0]);
            }
            for (int i = 0; i < copies; i++)
            {
                int x;
                lock (random)
                {
                    x = random.Next(0, CanvasWidth - fontSize);
                    filters += $",drawtext={font}textfile={textFile}:fontsize={fontSize}:fontcolor={Hex(color)}@{Text(opacity / 100.0)}"
                        + $":x={x}:y={y % CanvasHeight}:enable='lt(mod(t,{shown[0] + shown[1]}),{shown[0]})'";
                    y += random.Next(gap[0], gap[1] + 1);
                }
            }
            return filters;
        }

        // A path as a quoted filter option value (ffmpeg wants '/' and an escaped ':').
        private static string FilterPath(string path) => "'" + path.Replace('\\', '/').Replace(":", "\\:") + "'";

        private static string Hex(Color color) => $"0x{color.R:X2}{color.G:X2}{color.B:X2}";

        // The numbers of "a:b" or "a:b:c".
        private static int[] Numbers(string value) => value.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();

        // A number from a NumericUpDown's text, whatever the culture's decimal mark.
        private static double Number(string value) => double.Parse(value.Replace(',', '.'), CultureInfo.InvariantCulture);

        private static string Text(double value) => value.ToString(CultureInfo.InvariantCulture);
    }
}
