/*
 * Holds the GL ids, texture and point count Renderer needs to draw one batch.
 */
namespace Render
{
    public class VertexBatch
    {
        public int VaoId;
        public int VboId;
        public int TexId;
        public int Size;
    }
}
