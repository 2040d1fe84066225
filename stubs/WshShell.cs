// Stand-in for the Windows Script Host Object Model (IWshRuntimeLibrary), a COM library that Mono
// cannot load. Only the members the program calls; Save writes a real Shell Link (.lnk) file as
// MS-SHLLINK lays it out: header, LinkInfo with the target's local path, working directory and
// arguments as Unicode strings.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private readonly string fullName;

        public WshShortcut(string fullName)
        {
            this.fullName = fullName;
        }

        public string TargetPath { get; set; } = "";
        public string Arguments { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";

        public void Save()
        {
            byte[] localBasePath = Encoding.Default.GetBytes(TargetPath + "\0");

            using (var w = new BinaryWriter(File.Create(fullName)))
            {
                // ShellLinkHeader: size, CLSID, flags HasLinkInfo | HasWorkingDir | HasArguments | IsUnicode
                w.Write(0x4C);
                w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                w.Write(0x02 | 0x10 | 0x20 | 0x80);
                // FileAttributes, three FILETIMEs, FileSize, IconIndex
                w.Write(new byte[36]);
                // ShowCommand SW_SHOWNORMAL, then HotKey and reserved fields
                w.Write(1);
                w.Write(new byte[12]);

                // LinkInfo: 28-byte header, VolumeID (fixed drive, empty label), LocalBasePath, empty CommonPathSuffix
                int headerSize = 0x1C, volumeIdSize = 17;
                w.Write(headerSize + volumeIdSize + localBasePath.Length + 1);
                w.Write(headerSize);
                w.Write(1);
                w.Write(headerSize);
                w.Write(headerSize + volumeIdSize);
                w.Write(0);
                w.Write(headerSize + volumeIdSize + localBasePath.Length);
                w.Write(volumeIdSize);
                w.Write(3);
                w.Write(0);
                w.Write(0x10);
                w.Write((byte)0);
                w.Write(localBasePath);
                w.Write((byte)0);

                // StringData: WORKING_DIR, COMMAND_LINE_ARGUMENTS
                foreach (string text in new[] { WorkingDirectory, Arguments })
                {
                    w.Write((ushort)text.Length);
                    w.Write(Encoding.Unicode.GetBytes(text));
                }

                // TerminalBlock
                w.Write(0);
            }
        }
    }
}
