/*
 * Loads image files into GL 2D textures, once per path string, returning ids from a static cache
 * shared by all callers.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK.Graphics.OpenGL;

namespace Render
{
    public class Texture
    {
        public static Dictionary<string, int> TextureCache = new Dictionary<string, int>();

        public static int GenTex(string path)
        {
            int id;

            // The key is the path text as given, so two spellings of one file load it twice.
            if (TextureCache.ContainsKey(path)) return TextureCache[path];
            else
            {
                id = GL.GenTexture();
                GL.BindTexture(TextureTarget.Texture2D, id);

                var bmp = new Bitmap(path);
                // Format32bppArgb is laid out in memory as B, G, R, A bytes, which is why the
                // upload below uses Bgra.
                var bitmapData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, bitmapData.Width, bitmapData.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, bitmapData.Scan0);

                bmp.UnlockBits(bitmapData);
                bmp.Dispose();

                // Nearest filtering keeps pixels sharp, and a non-mipmap min filter means the
                // single level uploaded is enough.
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Nearest);
                GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Nearest);

                TextureCache.Add(path, id);
                return id;
            }
        }
    }
}
