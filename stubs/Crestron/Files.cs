// Stand-in for the Crestron processor's SIMPL+ runtime (not Crestron's code): the file functions, with
// "\NVRAM\..." and "\CF0\..." mapped to folders of those names under the host's working directory.
using System.Text;

namespace Crestron.Logos.SplusObjects
{
    public abstract partial class SplusObject
    {
        static readonly Dictionary<short, FileStream> files = new Dictionary<short, FileStream>();
        static short lastHandle;

        static string LocalPath(string path) => Path.Combine(path.Split('\\', StringSplitOptions.RemoveEmptyEntries));

        /// <summary>
        /// Does nothing and always returns 0 here, while SIMPL+ requires this call before a thread
        /// uses the file functions.
        /// </summary>
        protected int StartFileOperations() => 0;

        protected int EndFileOperations() => 0;

        protected int CheckForDisk() => Directory.Exists("CF0") ? 1 : 0;

        protected int FileDelete(string path)
        {
            if (!File.Exists(LocalPath(path))) return -1;
            File.Delete(LocalPath(path));
            return 0;
        }

        // Flags as SIMPL+ has them: 256 creates the file, 1 opens it write-only (else read-only), 16384 text.
        protected int FileOpen(string path, ushort flags)
        {
            try
            {
                bool create = (flags & 256) != 0;
                if (create) Directory.CreateDirectory(Path.GetDirectoryName(LocalPath(path)));
                // Only flags 256 and 1 are read here; SIMPL+'s read-write (2), append and truncate
                // flags are ignored, so flag 2 alone opens the file read-only.
                var stream = new FileStream(LocalPath(path), create ? FileMode.OpenOrCreate : FileMode.Open, (flags & 1) != 0 ? FileAccess.Write : FileAccess.Read);
                lock (files)
                {
                    files[++lastHandle] = stream;
                    return lastHandle;
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { return -1; }
        }

        protected int FileWrite(short handle, CrestronString data, ushort count)
        {
            byte[] bytes = Encoding.Latin1.GetBytes(data.ToString());
            int length = Math.Min(count, bytes.Length);
            files[handle].Write(bytes, 0, length);
            return length;
        }

        protected int FileRead(short handle, CrestronString into, ushort count)
        {
            byte[] bytes = new byte[count];
            int length = files[handle].Read(bytes, 0, count);
            if (length > 0) into.UpdateValue(Encoding.Latin1.GetString(bytes, 0, length));
            return length;
        }

        protected int FileClose(short handle)
        {
            lock (files) if (!files.Remove(handle, out var stream)) return -1; else stream.Dispose();
            return 0;
        }
    }
}
