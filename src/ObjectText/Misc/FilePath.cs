using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Misc;

/// <summary>
/// An object to manage strings which represent paths. 
/// </summary>
public class FilePath : IEquatable<FilePath>, IComparable<FilePath>
{
    /// <summary>
    /// The detected case sensitivity is cached after the first access to IsCaseSensitive.
    /// </summary>
    private static bool? p_isCaseSensitive = null;

    /// <summary>
    /// The alternative directory separator for the OS.
    /// </summary>
    public static readonly char AltDirectorySeparatorChar = Path.AltDirectorySeparatorChar;

    /// <summary>
    /// The directory separator for the OS.
    /// </summary>
    public static readonly char DirectorySeparatorChar = Path.DirectorySeparatorChar;

    /// <summary>
    /// The character used to separate paths.
    /// </summary>
    public static readonly char PathSeparatorChar = Path.PathSeparator;

    /// <summary>
    /// A character that separates volume labels in paths.
    /// </summary>
    public static readonly char VolumeSeparatorChar = Path.VolumeSeparatorChar;

    /// <summary>
    /// This is fixed when the class is initialized, so equality, hashing and ordering all follow
    /// the case sensitivity detected at that point.
    /// </summary>
    private static readonly StringComparer s_stringComparer = IsCaseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
    private readonly string _path;

    /// <summary>
    /// Gets <see cref="AbsolutePath"/> of the current directory of the application.
    /// </summary>
    public static AbsolutePath CurrentDirectory => new(Environment.CurrentDirectory);

    /// <summary>
    /// Gets whether or not paths on file systems are handled in a case-sensitive manner. 
    /// </summary>
    /// <remarks>
    /// This knowledge is important as certain operations, such as string comparisons, should take this into account. 
    /// </remarks>
    public static bool IsCaseSensitive
    {
        get
        {
            // The first call records the detected value; later calls reuse it without touching the
            // file system.
            return p_isCaseSensitive ?? (bool)(p_isCaseSensitive = _GetCaseSensitive());
            static bool _GetCaseSensitive()
            {
                string temp = Path.GetTempPath();
                // If the temp directory exists in both upper and lower case, the file system is
                // treated as case-insensitive. A missing temp directory also counts as
                // case-sensitive.
                return !(System.IO.Directory.Exists(temp.ToUpper()) && System.IO.Directory.Exists(temp.ToLower()));
            }
        }
    }

    /// <summary>
    /// Gets the path to the directory of the filepath.
    /// </summary>
    public FilePath Directory
    {
        get
        {
            string? dirName = Path.GetDirectoryName(_path);
            // A path with no directory part, such as "a.txt", yields "." instead of an empty path.
            return !string.IsNullOrEmpty(dirName) ? (FilePath)dirName : (FilePath)".";
        }
    }

    /// <summary>
    /// Gets the filename of the filepath.
    /// </summary>
    public FilePath Filename
    {
        get { return (FilePath)Path.GetFileName(_path); }
    }

    /// <summary>
    /// Gets the filename of the filepath without the extension.
    /// </summary>
    public string FilenameWithoutExtension
    {
        get { return Path.GetFileNameWithoutExtension(_path); }
    }

    /// <summary>
    /// Gets the <see cref="AbsolutePath"/> of the filepath.
    /// </summary>
    public AbsolutePath AbsolutePath
    {
        get { return (AbsolutePath)_path; }
    }

    /// <summary>
    /// Gets the path prefix for the filepath.
    /// </summary>
    /// <remarks>
    /// Expected uses could include the /, drive letters, or the protocol of an URI.
    /// </remarks>
    public FilePath Root
    {
        // The null-forgiving operator assumes GetPathRoot only returns null for a null argument,
        // and _path is never null.
        get { return (FilePath)Path.GetPathRoot(_path)!; }
    }

    /// <summary>
    /// Gets whether or not the filepath is rooted.
    /// </summary>
    public bool IsRooted
    {
        get { return Path.IsPathRooted(_path); }
    }

    /// <summary>
    /// Gets whether or not the path explicitly declares the current directory. This occurs when the path starts with `./` or `.\`.
    /// </summary>
    public bool IsExplicitCurrentDirectory
    {
        // Only a literal leading "./" or ".\" counts; a bare "." does not.
        get { return _path.StartsWith("./", StringComparison.Ordinal) || _path.StartsWith(@".\", StringComparison.Ordinal); }
    }

    /// <summary>
    /// Gets the extension of the filepath.
    /// </summary>
    public string Extension
    {
        get { return Path.GetExtension(_path); }
    }

    /// <summary>
    /// Gets whether or not the path has an extension.
    /// </summary>
    public bool HasExtension
    {
        get { return Path.HasExtension(_path); }
    }

    /// <summary>
    /// Gets whther the ending of the path points to a file (as opposed from a directory).
    /// </summary>
    public bool IsPathToFile
    {
        // A path that ends in a separator has an empty file name and so counts as a directory.
        get { return Path.GetFileName(_path) != ""; }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FilePath"/> class.
    /// </summary>
    public FilePath()
        : this(".")
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FilePath"/> class.
    /// </summary>
    /// <param name="path">The path.</param>
    /// <exception cref="System.ArgumentNullException"><para><paramref name="path"/> is <see langword="null"/>.</para></exception>
    public FilePath(string path)
    {
        // The null check runs before ModifyPath, so overrides never receive null.
        if (path == null) throw new ArgumentNullException(nameof(path));
        _path = ModifyPath(path);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FilePath"/> class.
    /// </summary>
    /// <param name="directory">The base directory.</param>
    /// <param name="filename">The path to the file relative to the base directory.</param>
    /// <exception cref="System.ArgumentNullException"><paramref name="directory"/> and/or <paramref name="filename"/> is <see langword="null"/>.</exception>
    public FilePath(string directory, string filename)
        : this(Path.Combine(directory, filename))
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FilePath"/> class.
    /// </summary>
    /// <param name="paths">The array of paths forming the full path toward a file or directory.</param>
    /// <exception cref="ArgumentNullException"><paramref name="paths"/> is empty or contains <see langword="null"/>.</exception>
    public FilePath(params string[] paths)
    {
        // Path.Combine is applied left to right, so a rooted element discards everything before
        // it: combining "a", "/b" and "c" gives "/b/c".
        _path = "";
        foreach (var path in paths)
        {
            _path = Path.Combine(_path, path);
        }
        // ModifyPath runs only once, on the combined path, not on each element.
        _path = ModifyPath(_path);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FilePath"/> class.
    /// </summary>
    /// <param name="paths">The array of paths forming the full path toward a file or directory.</param>
    /// <exception cref="ArgumentNullException"><paramref name="paths"/> is empty or contains <see langword="null"/>.</exception>
    public FilePath(params FilePath[] paths)
    {
        _path = "";
        foreach (var path in paths)
        {
            _path = Path.Combine(_path, (string)path);
        }
        _path = ModifyPath(_path);
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="obj">An object to compare with this object.</param>
    /// <returns><see langword="true"/> if the current object is equal to the <paramref name="obj"/> parameter; otherwise, <see langword="false"/>.</returns>
    public override bool Equals([NotNullWhen(true)] object? obj)
    {
        return obj is FilePath path && Equals(path);
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="path">A <see cref="FilePath"/> to compare with this object.</param>
    /// <returns><see langword="true"/> if the current object is equal to the <paramref name="path"/> parameter; otherwise, <see langword="false"/>.</returns>
    public bool Equals([NotNullWhen(true)] FilePath? path)
    {
        // Comparison is ordinal and follows the case sensitivity detected for the platform, so
        // "A.txt" equals "a.txt" when the file system is not case-sensitive.
        return path is not null && s_stringComparer.Equals(_path, path._path);
    }

    /// <summary>
    /// Serves as the default hash function.
    /// </summary>
    /// <returns>A hash value for the current object.</returns>
    public override int GetHashCode()
    {
        // The hash uses the same comparer as Equals so that equal paths hash the same in
        // dictionaries and sets.
        return s_stringComparer.GetHashCode(_path);
    }

    /// <summary>
    /// Compares the current instance with another <see cref="FilePath"/> and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
    /// </summary>
    /// <param name="path">A <see cref="FilePath"/> to compare with this object.</param>
    /// <returns>
    /// A value that indicates the relative order of the objects being compared. 
    /// The return value has the following meanings: 
    /// <list type="table">
    /// <listheader><term>Value</term><description>Meaning</description></listheader>
    /// <item><term>Less than zero</term><description>This object precedes the <paramref name="path"/> parameter in the sort order.</description></item>
    /// <item><term>Zero</term><description>This object occurs in the same position in the sort order as <paramref name="path"/>.</description></item>
    /// <item><term>Greater than zero</term><description>This object follows the <paramref name="path"/> parameter in the sort order.</description></item>
    /// </list>
    /// </returns>
    public int CompareTo(FilePath? path)
    {
        // A null argument sorts before every non-null path.
        return s_stringComparer.Compare(_path, path?._path);
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        return _path;
    }

    /// <summary>
    /// Returns a new <see cref="FilePath"/> with the <see cref="Extension"/> changed to <paramref name="extension"/>.
    /// </summary>
    /// <param name="extension">The new extension (with or without a leading period). Specify <see langword="null"/> to remove an existing extension from path.</param>
    /// <returns>The new <see cref="FilePath"/>.</returns>
    public FilePath ChangeExtension(string? extension)
    {
        return (FilePath)Path.ChangeExtension(_path, extension)!;
    }

    /// <summary>
    /// Returns a relative path from the current <see cref="FilePath"/> to the specified <paramref name="path"/>.
    /// </summary>
    /// <param name="path">The path to make relative to the current path.</param>
    /// <returns>
    /// The relative path from the current <see cref="FilePath"/> to <paramref name="path"/>.
    /// If the current <see cref="FilePath"/> and <paramref name="path"/> do not share
    /// the same root, this method returns the absolute path specified by <paramref name="path"/>.
    /// </returns>
    public FilePath GetRelativePathTo(FilePath path)
    {
        // The system's relative-path logic resolves both paths against the current directory
        // first.
        return (FilePath)Path.GetRelativePath((string)this, (string)path);
    }

    /// <summary>
    /// Gets whether or not the current path leads to a path that resides within <paramref name="path"/>.
    /// </summary>
    /// <param name="path">The path to compare the paths with.</param>
    /// <returns>Whether or not the current path is a subpath of <paramref name="path"/>.</returns>
    public bool IsSubPathOf(FilePath path)
    {
        if (path == null) throw new ArgumentNullException(nameof(path));
        // A trailing separator is added to both paths so that "/a/bc" does not count as inside
        // "/a/b" and a path counts as inside itself.
        Uri currentPath = new(Path.GetFullPath(_path) + Path.DirectorySeparatorChar);
        Uri basePath = new(Path.GetFullPath(path._path) + Path.DirectorySeparatorChar);
        return basePath.IsBaseOf(currentPath);
    }

    /// <summary>
    /// Gets whether a new file or path with the name <paramref name="filename"/> could be created at the current path.
    /// </summary>
    /// <param name="filename">The name for the potential new file/directory.</param>
    /// <returns>Whether or not a new file/directory can be created with the specified name.</returns>
    public bool IsNewFileValid(string filename)
    {
        if (filename == null) throw new ArgumentNullException(nameof(filename));
        if (!IsValidFileName(filename)) return false;
        // A name is reported as available only if neither a file nor a directory with that name
        // exists at this path.
        string file = Path.Combine(_path, filename);
        return !File.Exists(file) && !System.IO.Directory.Exists(file);
    }

    /// <summary>
    /// Gets a list of all characters that are invalid for use in the <em>name</em> of a <em>file</em> or <em>directory</em>.
    /// </summary>
    /// <returns>All invalid charcaters for filenames.</returns>
    public static char[] GetInvalidFileNameChars()
    {
        return Path.GetInvalidFileNameChars();
    }

    /// <summary>
    /// Gets a list of all characters that are invalid for use in the <em>path</em> of a <em>file</em> or <em>directory</em>.
    /// </summary>
    /// <returns>All invalid charcaters for paths.</returns>
    public static char[] GetInvalidPathChars()
    {
        return Path.GetInvalidPathChars();
    }

    /// <summary>
    /// Gets whether or not the filename is a valid filename with current platform standards.
    /// </summary>
    /// <param name="filename">The filename to assert is valid.</param>
    /// <returns>Whether or not the filename is a valid filename.</returns>
    public static bool IsValidFileName(string? filename)
    {
        if (filename == null) throw new ArgumentNullException(nameof(filename));
        // An empty name is rejected, as is any name containing a platform-invalid file name
        // character.
        return filename.Length > 0 && filename.IndexOfAny(GetInvalidFileNameChars()) < 0;
    }

    /// <summary>
    /// Gets a safe, random path.
    /// </summary>
    /// <returns>The random path.</returns>
    public static FilePath GetRandomFileName()
    {
        return (FilePath)Path.GetRandomFileName();
    }

    /// <summary>
    /// Gets a safe, random temporary path.
    /// </summary>
    /// <returns>The random temporary path.</returns>
    public static FilePath GetTempFileName()
    {
        // Path.GetTempFileName creates an empty file on disk as a side effect.
        return (FilePath)Path.GetTempFileName();
    }

    /// <summary>
    /// Modifies the path if needed. Allows base classes to modify this upon initialization.
    /// </summary>
    /// <param name="path">The path to modify.</param>
    /// <returns>The modified path.</returns>
    protected virtual string ModifyPath(string path)
    {
        return path;
    }


    // opperators //
    #region ops

    /// <summary>
    /// Chains two <c>string?</c> objects together and changes the result into a <see cref="FilePath"/>.
    /// </summary>
    /// <param name="path1">The first part of the path.</param>
    /// <param name="path2">The second part of the path.</param>
    /// <returns>The result of combining <paramref name="path1"/> and <paramref name="path2"/>. These paths are combined using <see cref="Path.Combine(string?, string?)"/>.</returns>
    public static FilePath operator /(FilePath path1, string path2)
    {
        return new FilePath((string)path1, path2);
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="path1">An object to compare with this object.</param>
    /// <param name="path2">A <see cref="FilePath"/> to compare with this object.</param>
    /// <returns><see langword="true"/> if <paramref name="path1"/> is equal to the <paramref name="path2"/> parameter; otherwise, <see langword="false"/>.</returns>
    public static bool operator ==(FilePath? path1, FilePath? path2)
    {
        // This goes through object.Equals, which handles null on either side before calling the
        // virtual Equals.
        return Equals(path1, path2);
    }

    /// <summary>
    /// Indicates whether the current object is not equal to another object of the same type.
    /// </summary>
    /// <param name="path1">An object to compare with this object.</param>
    /// <param name="path2">A <see cref="FilePath"/> to compare with this object.</param>
    /// <returns><see langword="true"/> if <paramref name="path1"/> is not equal to the <paramref name="path2"/> parameter; otherwise, <see langword="false"/>.</returns>
    public static bool operator !=(FilePath? path1, FilePath? path2)
    {
        return !Equals(path1, path2);
    }

    /// <summary>
    /// Converts a <see cref="System.String"/> to a <see cref="FilePath"/>.
    /// </summary>
    /// <param name="path">The <see cref="System.String"/> to convert.</param>
    /// <returns>The <see cref="FilePath"/>.</returns>
    [return: NotNullIfNotNull(nameof(path))]
    public static explicit operator FilePath?(string? path)
    {
        // Null converts to null instead of throwing, matching the NotNullIfNotNull contract.
        return path == null ? null : new FilePath(path);
    }

    /// <summary>
    /// Converts a <see cref="FilePath"/> to a <see cref="System.String"/>.
    /// </summary>
    /// <param name="path">The <see cref="FilePath"/> to convert.</param>
    /// <returns>The <see cref="System.String"/>.</returns>
    [return: NotNullIfNotNull(nameof(path))]
    public static implicit operator string?(FilePath? path)
    {
        return path?._path;
    }
    #endregion
}
