/*
 * Hosts an OpenTK window that keeps a registry of vertex batches and redraws all of them as points
 * each frame. Callers set up GL state, build and link the shader program, set its projection
 * uniform, load textures, then upload vertices through Render. Render creates a vertex array and
 * buffer on first use and registers the batch by its vertex array id. OnRenderFrame walks that
 * registry, binding each batch's texture and vertex array, applying any uniforms stored for that
 * id, and drawing Size points.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Render
{
    public class Renderer : GameWindow
    {
        /// <summary>
        /// Linked programs keyed by their GL program id, as returned from SetupShaders.
        /// </summary>
        private readonly Dictionary<int, ShaderProgram> _shaderPrograms = new Dictionary<int, ShaderProgram>();
        /// <summary>
        /// Batches drawn each frame, keyed by vertex array id; only Render adds or replaces
        /// entries.
        /// </summary>
        private readonly Dictionary<int, VertexBatch> _vertexBatchInfos = new Dictionary<int, VertexBatch>();
        /// <summary>
        /// Uniform name and value pairs per vertex array id, replayed just before that batch is
        /// drawn.
        /// </summary>
        private readonly Dictionary<int, Dictionary<string, Vector2>> _uniformInfos = new Dictionary<int, Dictionary<string, Vector2>>();

        /// <summary>
        /// The graphics mode asks for 16 colour bits, 16 depth bits, no stencil and no
        /// multisampling. An empty title becomes "Unknown title".
        /// </summary>
        public Renderer(int width, int height, string title = "")
            : base(width, height, new OpenTK.Graphics.GraphicsMode(16, 16, 0, 0))
        {
            VSync = VSyncMode.On;
            Title = title != "" ? title : "Unknown title";
        }

        protected override void OnRenderFrame(FrameEventArgs e)
        {
            GL.Clear(ClearBufferMask.ColorBufferBit);

            // Each batch's Size, not the length of its buffer, sets how many points are drawn, so
            // the caller must keep Size in step with the vertices uploaded through Render.
            foreach (var vertexBatch in _vertexBatchInfos.Values)
            {
                GL.BindTexture(TextureTarget.Texture2D, vertexBatch.TexId);
                GL.BindVertexArray(vertexBatch.VaoId);

                // Stored uniforms are set every frame, so a value given through the overload that
                // takes a vertex array id stays in effect for that batch. GL.Uniform2 sets them on
                // the current program, so their locations are looked up in that program.
                if (_uniformInfos.ContainsKey(vertexBatch.VaoId))
                    foreach (var uniformInfo in _uniformInfos[vertexBatch.VaoId])
                        GL.Uniform2(GL.GetUniformLocation(GL.GetInteger(GetPName.CurrentProgram), uniformInfo.Key), uniformInfo.Value);

                GL.DrawArrays(PrimitiveType.Points, 0, vertexBatch.Size);
                GL.BindVertexArray(0);

            }
            // SwapBuffers shows the finished frame; with VSync on it waits for the display
            // refresh.
            SwapBuffers();
        }
        /// <summary>
        /// Depth testing is off, so overlap is settled by draw order and by blending, which mixes
        /// by source alpha.
        /// </summary>
        public void SetupScreen()
        {
            GL.Disable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Blend);
            GL.Enable(EnableCap.Texture2D);
            GL.Enable(EnableCap.CullFace);
            GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            GL.ClearColor(0, 0, 0, 1);
        }
        /// <summary>
        /// Stage sources are read from paths relative to the working directory. Run links the
        /// program and makes it current, which SetupUniforms and the uniform setters rely on.
        /// </summary>
        public int SetupShaders()
        {
            var shaderProgram = new ShaderProgram();

            shaderProgram.AddShader("VS.glsl", ShaderType.VertexShader);
            shaderProgram.AddShader("FS.glsl", ShaderType.FragmentShader);
            shaderProgram.AddShader("GS.glsl", ShaderType.GeometryShader);

            shaderProgram.Run();

            _shaderPrograms.Add(shaderProgram.Id, shaderProgram);

            return shaderProgram.Id;
        }
        public void SetupUniforms(int shaderId)
        {
            var shaderProgram = _shaderPrograms[shaderId];

            // A projection centred on the origin: for an 800 by 600 window, x from -400 to 400 and
            // y from -300 to 300 map to clip space -1 to 1.
            var oMatrix = Matrix4.CreateOrthographic(this.Width, Height, 0, 1);
            
            // GL.UniformMatrix4 writes to the current program, which is the one made current by
            // the last Run.
            GL.UniformMatrix4(GL.GetUniformLocation(shaderProgram.Id, "oMatrix"), false, ref oMatrix);

        }
        public void UpdateUniform(int shaderId, string uniformName, Vector2 value)
        {
            // The value is set at once on the current program and is not stored, so it is not
            // replayed per batch.
            GL.Uniform2(GL.GetUniformLocation(shaderId, uniformName), value);
        }
        public void UpdateUniform(int shaderId, string uniformName, Vector2 value, int vaoId)
        {
            // Adds or overwrites the value for this name under the vertex array id; OnRenderFrame
            // applies it each frame while that batch is drawn.
            if (!_uniformInfos.ContainsKey(vaoId)) _uniformInfos.Add(vaoId, new Dictionary<string, Vector2>());
            if (!_uniformInfos[vaoId].ContainsKey(uniformName))
                _uniformInfos[vaoId].Add(uniformName, value);
            else _uniformInfos[vaoId][uniformName] = value;
        }
        public int SetupTexture(string path)
        {
            // Texture.GenTex caches by path, so a repeated path returns the same texture id.
            return Texture.GenTex(path);
        }

        public void Render(VertexBatch vertexBatchInfo, List<Vertex> vertexes, BufferUsageHint bufferUsage = BufferUsageHint.DynamicDraw)
        {
            // VertexBatch is a class, so ids generated here are written back into the caller's
            // object and reused on its next call. A zero VaoId means a new batch; otherwise the
            // entry under that id is replaced.
            if (vertexBatchInfo.VaoId == 0)
            {
                GL.GenVertexArrays(1, out vertexBatchInfo.VaoId);
                _vertexBatchInfos.Add(vertexBatchInfo.VaoId, vertexBatchInfo);
            }
            else
            {
                _vertexBatchInfos[vertexBatchInfo.VaoId] = vertexBatchInfo;
            }

            GL.BindVertexArray(vertexBatchInfo.VaoId);

            // The buffer is created once; BufferData below replaces its whole contents on every
            // call.
            if (vertexBatchInfo.VboId == 0)
            {
                GL.GenBuffers(1, out vertexBatchInfo.VboId);
            }

            GL.BindBuffer(BufferTarget.ArrayBuffer, vertexBatchInfo.VboId);

            // An empty list empties the buffer and turns off the three attributes instead of
            // uploading a zero-length array.
            if (vertexes.Count > 0)
            {
                GL.BufferData(BufferTarget.ArrayBuffer, new IntPtr(vertexes.Count * Vertex.SizeInBytes), vertexes.ToArray(), bufferUsage);

                GL.EnableVertexAttribArray(0);
                GL.EnableVertexAttribArray(1);
                GL.EnableVertexAttribArray(2);

                // Offsets follow Vertex: Position at byte 0, TextureCoord at 8, Size at 24, with a
                // 32-byte stride.
                GL.VertexAttribPointer(0, 2, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.VertexAttribPointer(1, 4, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, Vector2.SizeInBytes);
                GL.VertexAttribPointer(2, 2, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, Vector2.SizeInBytes + Vector4.SizeInBytes);
            }
            else
            {
                GL.BufferData(BufferTarget.ArrayBuffer, IntPtr.Zero, IntPtr.Zero, bufferUsage);
                GL.DisableVertexAttribArray(0);
                GL.DisableVertexAttribArray(1);
                GL.DisableVertexAttribArray(2);
            }
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);
            // Unbinding here keeps later GL calls from changing this batch's vertex array state.
            GL.BindVertexArray(0);
        }
    }
}
