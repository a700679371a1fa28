/*
 * One point's data as uploaded to the GPU: 2 + 4 + 2 floats, 32 bytes, in field order matching
 * Renderer's attribute offsets.
 */
using System;
using OpenTK;

namespace Render
{
    [Serializable]
    public struct Vertex
    {
        public static readonly int SizeInBytes = Vector2.SizeInBytes + Vector4.SizeInBytes + Vector2.SizeInBytes;
        public Vector2 Position;
        public Vector4 TextureCoord;
        public Vector2 Size;
    }
}
