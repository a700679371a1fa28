/*
 * Wraps a GL program: each AddShader compiles a source file and attaches it, and Run then links
 * the program, throws the info log on failure, and makes it current.
 */
using System;
using OpenTK.Graphics.OpenGL;

namespace Render
{
    class ShaderProgram
    {
        public int Id;
        /// <summary>
        /// Static, so the last status and log are shared by every instance and by both the compile
        /// and link steps.
        /// </summary>
        private static int _statusCode;
        private static string _info;

        public ShaderProgram()
        {
            Id = GL.CreateProgram();
        }
        public void Run()
        {
            // Linking must come after all stages are attached. A link status of 1 means success;
            // otherwise the info log is thrown. The program then becomes current.
            GL.LinkProgram(Id);
            GL.GetProgramInfoLog(Id, out _info);
            GL.GetProgram(Id, GetProgramParameterName.LinkStatus, out _statusCode);
            if (_statusCode != 1)
                throw new ApplicationException(_info);

            GL.UseProgram(Id);
        }
        public void AddShader(string path, ShaderType shaderType)
        {
            int shaderObj;

            CompileShader(out shaderObj, System.IO.File.ReadAllText(path), shaderType);

            GL.AttachShader(Id, shaderObj);
            // Deleting right after attaching only flags the shader; GL frees it once it is
            // detached or the program is deleted.
            GL.DeleteShader(shaderObj);
        }
        /// <summary>
        /// A compile status other than 1 throws an ApplicationException carrying the shader's info
        /// log.
        /// </summary>
        private static void CompileShader(out int shaderObject, string shaderSource, ShaderType shaderType)
        {
            shaderObject = GL.CreateShader(shaderType);
            GL.ShaderSource(shaderObject, shaderSource);
            GL.CompileShader(shaderObject);
            GL.GetShaderInfoLog(shaderObject, out _info);
            GL.GetShader(shaderObject, ShaderParameter.CompileStatus, out _statusCode);

            if (_statusCode != 1)
                throw new ApplicationException(_info);
        }
    }

}
