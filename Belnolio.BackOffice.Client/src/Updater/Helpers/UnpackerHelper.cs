namespace Belnolio.BackOffice.Client.Updater.Helpers
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// The unpacker helper.
    /// </summary>
    public class UnpackerHelper
    {
        /// <summary>
        /// The instructions filename.
        /// </summary>
        private const string InstructionsFilename = "Instructions.xml";

        /// <summary>
        /// The un packer file name.
        /// </summary>
        private const string UnPackerFileName = "InnoUnp.exe";

        /// <summary>
        /// Initializes a new instance of the <see cref="UnpackerHelper"/> class.
        /// </summary>
        public UnpackerHelper()
        {
            this.WaitTime = 60 * 1000;
        }

        /// <summary>
        /// The internal files.
        /// </summary>
        private enum InternalFiles
        {
            /// <summary>
            /// The instructions.
            /// </summary>
            Instructions,

            /// <summary>
            /// The un packer.
            /// </summary>
            UnPacker
        }

        /// <summary>
        /// Gets or sets the work folder.
        /// </summary>
        public string WorkFolder { get; set; }

        /// <summary>
        /// Gets or sets the unpacker.
        /// </summary>
        public string Unpacker { get; set; }

        /// <summary>
        /// Gets or sets the wait time.
        /// </summary>
        public int WaitTime { get; set; }

        /// <summary>
        /// Gets or sets the instructions.
        /// </summary>
        public UpdateInstructionModel Instructions { get; set; }

        /// <summary>
        /// The get command string.
        /// </summary>
        /// <param name="workfolder">
        /// The workfolder.
        /// </param>
        /// <param name="setupfile">
        /// The setupfile.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string GetCommandString(string workfolder, string setupfile)
        {
            return string.Format(" -x -y -d\"{0:s}\" \"{1:s}\"", workfolder, setupfile);
        }

        /// <summary>
        /// The get name for.
        /// </summary>
        /// <param name="file">
        /// The file.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string GetNameFor(InternalFiles file)
        {
            switch (file)
            {
                case InternalFiles.Instructions:
                    return InstructionsFilename;
                case InternalFiles.UnPacker:
                    return UnPackerFileName;
                default:
                    throw new NotImplementedException("GetNameFor: " + file.ToString());
            }
        }

        /// <summary>
        /// The save instructions.
        /// </summary>
        private void SaveInstructions()
        {
            var filename = GetNameFor(InternalFiles.Instructions);
            var dest = Path.Combine(this.WorkFolder, filename);

            var serialiser = new XmlSerializer(typeof(UpdateInstructionModel[]));
            var writer = new StreamWriter(dest);

            try
            {
                serialiser.Serialize(writer, new[] { this.Instructions });
            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// The load instructions.
        /// </summary>
        public void LoadInstructions()
        {
            this.Instructions = null;

            try
            {
                var filename = GetNameFor(InternalFiles.Instructions);
                var dest = Path.Combine(this.WorkFolder, "{tmp}");
                dest = Path.Combine(dest, filename);
                if (!File.Exists(dest))
                {
                    this.Instructions = new UpdateInstructionModel();
                    this.Instructions.NeverOverwrites.Add("{app}\\texter.cds");
                    this.Instructions.NeverOverwrites.Add("{app}\\texter.cds");
                    this.SaveInstructions();
                    return;
                }

                var deserializer = new XmlSerializer(typeof(UpdateInstructionModel[]));
                var sr = new StreamReader(dest);

                try
                {
                    var instructions = (UpdateInstructionModel[])deserializer.Deserialize(sr);
                    if (instructions != null && instructions.Length > 0)
                    {
                        this.Instructions = instructions[0];
                    }
                }
                finally
                {
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The un pack.
        /// </summary>
        /// <param name="filename">
        /// The filename.
        /// </param>
        public void UnPack(string filename)
        {
            try
            {
                string arg = this.GetCommandString(this.WorkFolder, filename);

                using (Process p = new Process())
                {
                    p.StartInfo = new ProcessStartInfo(this.Unpacker);
                    p.StartInfo.Arguments = arg;
                    p.StartInfo.UseShellExecute = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();

                    if (!p.WaitForExit(this.WaitTime))
                    {
                        p.Kill();
                        throw new Exception("Utility did not exit in time");
                    }

                    if (p.ExitCode != 0)
                    {
                        throw new Exception(string.Format("Incorrect exitcode from utility {0:d}", p.ExitCode));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The get files.
        /// </summary>
        /// <param name="folder">
        /// The folder.
        /// </param>
        /// <returns>
        /// The <see cref="string[]"/>.
        /// </returns>
        public string[] GetFiles(string folder)
        {
            if (folder == "{app}")
            {
                return GetPFFiles(folder);
            }

            string[] files = GetPFFiles(folder);

            for (int i = 0; i < files.Length; i++)
            {
                files[i] = files[i].Replace("DraraLix\\OnlineOrder\\", "");
            }

            return files;
        }

        /// <summary>
        /// The get pf files.
        /// </summary>
        /// <param name="folder">
        /// The folder.
        /// </param>
        /// <returns>
        /// The <see cref="string[]"/>.
        /// </returns>
        public string[] GetPFFiles(string folder)
        {
            string dest = Path.Combine(this.WorkFolder, folder);

            // Return no files if the folder does not exist.
            if (!Directory.Exists(dest))
            {
                return new string[0];
            }

            string[] files = Directory.GetFiles(dest, "*.*", SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                files[i] = UnpackerHelper.ToRelativePath(dest, files[i]);
            }

            return files;
        }

        /// <summary>
        /// The to relative path.
        /// </summary>
        /// <param name="basePath">
        /// The base path.
        /// </param>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string ToRelativePath(string basePath, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            if (string.IsNullOrEmpty(basePath))
            {
                return path;
            }

            Uri pathUri = new Uri(path, UriKind.RelativeOrAbsolute);

            if (pathUri.IsAbsoluteUri)
            {
                Uri folder = new Uri(basePath + "/", UriKind.Absolute);
                return Uri.UnescapeDataString(folder.MakeRelativeUri(pathUri).ToString()).Replace('/', Path.DirectorySeparatorChar);
            }
            else
            {
                return path;
            }
        }
    }
}
