/*
 * Resolves paths to absolute form against the language server's root folder by overriding
 * FilePath's ModifyPath. On systems other than Windows it also corrects letter case: it walks up
 * to the nearest ancestor that exists, then matches each later name case-insensitively against the
 * entries on disk. The division operators join segments into a new AbsolutePath, and the explicit
 * cast from string lets null pass through as null.
 */
using System.Runtime.InteropServices;

namespace ObjectText.Misc
{
    public class AbsolutePath : FilePath
    {
        public AbsolutePath() : base() { }

        public AbsolutePath(string path) : base(path) { }

        public AbsolutePath(string directory, string filename) : base(directory, filename) { }

        public AbsolutePath(params string[] paths) : base(paths) { }

        public AbsolutePath(params FilePath[] paths) : base(paths) { }

        protected override string ModifyPath(string path)
        {
            // A null or empty path becomes ".", so it resolves to the root folder itself.
            if (string.IsNullOrEmpty(path))
                path = ".";
            LanguageServerState lss = LanguageServerStateProvider.Instance;
            string absolutePath = Path.GetFullPath(path, lss.CosmoteerRootFolder);
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                absolutePath = GetCorrectedPath(absolutePath);
            return absolutePath;
        }

        /// <summary>
        /// Works recursively from the leaf upward. A path that exists is returned unchanged.
        /// Otherwise the parent is corrected first, and then the last segment is matched ignoring
        /// case against files and then directories. For example, "/root/Data/Ships" with
        /// "/root/data/ships" on disk becomes "/root/data/ships". If nothing matches, or the parent
        /// does not exist, the name is appended as given.
        /// </summary>
        private static string GetCorrectedPath(string path)
        {
            if (File.Exists(path) || System.IO.Directory.Exists(path))
                return path;
            string? parent = Path.GetDirectoryName(path);
            string filename = Path.GetFileName(path);
            if (string.IsNullOrEmpty(parent))
                parent = ".";
            string parentWithCorrectCasing = GetCorrectedPath(parent);
            // When the corrected parent is missing there is nothing to list, so the remaining
            // segments keep their given casing.
            if (!System.IO.Directory.Exists(parentWithCorrectCasing))
                return Path.Combine(parentWithCorrectCasing, filename);
            return System.IO.Directory.GetFiles(parentWithCorrectCasing).FirstOrDefault(f => Path.GetFileName(f).Equals(filename, StringComparison.OrdinalIgnoreCase))
                ?? System.IO.Directory.GetDirectories(parentWithCorrectCasing).FirstOrDefault(d => Path.GetFileName(d).Equals(filename, StringComparison.OrdinalIgnoreCase))
                ?? Path.Combine(parentWithCorrectCasing, filename);
        }

        public static AbsolutePath operator /(AbsolutePath path1, string path2)
                    => new((string)path1, path2);

        public static AbsolutePath operator /(AbsolutePath path1, FilePath path2)
                => new(path1, path2);

        public static explicit operator AbsolutePath?(string? path)
            => path is null ? null : new AbsolutePath(path);
    }
}
