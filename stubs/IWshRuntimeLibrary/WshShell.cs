// Stand-in for the Windows Script Host shortcut object (COM, not on Mono): reads and writes shell link (.lnk) files itself.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        string Hotkey { get; set; }
        int WindowStyle { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>
        /// Opens the shortcut at the path, or starts a new one there when no file exists.
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            // Any path is accepted here, whereas Windows Script Host rejects a shortcut path that
            // does not end in .lnk or .url.
            return new WshShortcut(pathLink);
        }
    }

    /// <summary>
    /// A shell link in the binary .lnk layout: the 76-byte header, then the description, the
    /// target as a relative path, the working directory, the arguments and the icon location as
    /// counted UTF-16 strings.
    /// </summary>
    internal class WshShortcut : IWshShortcut
    {
        private const int HasLinkTargetIDList = 0x1, HasLinkInfo = 0x2, HasName = 0x4, HasRelativePath = 0x8,
            HasWorkingDir = 0x10, HasArguments = 0x20, HasIconLocation = 0x40, IsUnicode = 0x80;
        private static readonly byte[] LinkClsid = new Guid("00021401-0000-0000-C000-000000000046").ToByteArray();

        private readonly string path;

        public WshShortcut(string path)
        {
            this.path = path;
            TargetPath = Arguments = Description = WorkingDirectory = IconLocation = Hotkey = "";
            WindowStyle = 1;
            if (File.Exists(path))
            {
                Read(File.ReadAllBytes(path));
            }
        }

        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string WorkingDirectory { get; set; }
        public string IconLocation { get; set; }
        public string Hotkey { get; set; }
        public int WindowStyle { get; set; }

        public void Save()
        {
            string icon = IconLocation ?? "";
            int iconIndex = 0;
            int comma = icon.LastIndexOf(',');
            if (comma >= 0 && int.TryParse(icon.Substring(comma + 1), out iconIndex))
            {
                icon = icon.Substring(0, comma);
            }
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(0x4C);
                w.Write(LinkClsid);
                // No item ID list or link info is written, so the target is stored only as the
                // TargetPath string in the relative-path slot. Windows Script Host also stores the
                // target as an item ID list.
                w.Write(HasName | HasRelativePath | HasWorkingDir | HasArguments | HasIconLocation | IsUnicode);
                w.Write(0);                          // file attributes
                w.Write(0L); w.Write(0L); w.Write(0L); // creation, access, write times
                w.Write(0);                          // file size
                w.Write(iconIndex);
                w.Write(WindowStyle);
                w.Write(ParseHotkey(Hotkey));
                w.Write((short)0); w.Write(0); w.Write(0);
                foreach (string s in new[] { Description, TargetPath, WorkingDirectory, Arguments, icon })
                {
                    string v = s ?? "";
                    w.Write((ushort)v.Length);
                    w.Write(Encoding.Unicode.GetBytes(v));
                }
                w.Write(0);                          // terminal block
                w.Flush();
                File.WriteAllBytes(path, ms.ToArray());
            }
        }

        private void Read(byte[] data)
        {
            using (BinaryReader r = new BinaryReader(new MemoryStream(data)))
            {
                if (r.ReadInt32() != 0x4C) return;
                r.ReadBytes(16);
                int flags = r.ReadInt32();
                r.ReadBytes(4 + 24 + 4);
                int iconIndex = r.ReadInt32();
                WindowStyle = r.ReadInt32();
                // The hotkey bytes are skipped along with the reserved ones, so Hotkey stays empty
                // for a link read from disk, unlike Windows Script Host, which reports it.
                r.ReadBytes(2 + 2 + 4 + 4);
                if ((flags & HasLinkTargetIDList) != 0) r.ReadBytes(r.ReadUInt16());
                if ((flags & HasLinkInfo) != 0) r.ReadBytes(r.ReadInt32() - 4);
                bool unicode = (flags & IsUnicode) != 0;
                if ((flags & HasName) != 0) Description = ReadString(r, unicode);
                if ((flags & HasRelativePath) != 0) TargetPath = ReadString(r, unicode);
                if ((flags & HasWorkingDir) != 0) WorkingDirectory = ReadString(r, unicode);
                if ((flags & HasArguments) != 0) Arguments = ReadString(r, unicode);
                if ((flags & HasIconLocation) != 0) IconLocation = ReadString(r, unicode) + "," + iconIndex;
            }
        }

        private static string ReadString(BinaryReader r, bool unicode)
        {
            int count = r.ReadUInt16();
            return unicode ? Encoding.Unicode.GetString(r.ReadBytes(count * 2)) : Encoding.Default.GetString(r.ReadBytes(count));
        }

        /// <summary>
        /// "CTRL+SHIFT+Z": the key in the low byte, SHIFT 1, CTRL 2 and ALT 4 in the high byte.
        /// </summary>
        private static short ParseHotkey(string hotkey)
        {
            if (string.IsNullOrEmpty(hotkey)) return 0;
            int modifiers = 0, key = 0;
            foreach (string part in hotkey.ToUpperInvariant().Split('+'))
            {
                if (part == "SHIFT") modifiers |= 1;
                else if (part == "CTRL") modifiers |= 2;
                else if (part == "ALT") modifiers |= 4;
                else if (part.Length == 1) key = part[0];
            }
            return (short)((modifiers << 8) | key);
        }
    }
}
