/*
 * Wraps System.IO file and directory operations so that most failures come back as a bool, a
 * default value or an empty result instead of an exception. Directory existence answers and folder
 * listings are cached in the store returned by CacheStore.cnb(): existence for 5 seconds and
 * listings for 30 seconds. The delete and move methods clear those cache entries so that later
 * checks read the disk again. Writes and directory creation are confirmed by polling for the
 * result for up to about 5 seconds. Lock and readability probes open the file and read the outcome
 * from which exception is thrown. Recursive read-only walks reuse the filtered GetFiles and
 * GetDirectories listings. The only per-instance state is LastException, which the instance
 * GetFileSize overloads set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using VelteVik;
using VelteVik.Common;


public sealed partial class FileHelper
{
    /// <summary>
    /// Win32 attribute query, declared with SetLastError so a failing call leaves an error code
    /// that Marshal.GetLastWin32Error can read.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
    static extern int GetFileAttributes(string lpFileName);



    /// <summary>
    /// Computed once per process and used by SanitizeFileName as the set of characters to replace.
    /// </summary>
    static readonly char[] InvalidChars = Path.GetInvalidFileNameChars();

    /// <summary>
    /// Result of the ReadFileTime overloads that take no default when the file is missing or
    /// unreadable.
    /// </summary>
    static DateTime DefaultTime = DateTime.MinValue;

    /// <summary>
    /// When set, DirectoryExistsExact logs the input path and the folder it lists through
    /// Utils.iev.
    /// </summary>
    public static bool VerboseLogging = false;

    /// <summary>
    /// Set by GetFileSize to the error behind its last fallback result, or to null when the size
    /// was read.
    /// </summary>
    public Exception LastException = null;



    public FileHelper()
    {


    }


    /// <summary>
    /// Replaces each invalid file-name character with a space rather than removing it, so the
    /// length is kept: on Windows "a:b" becomes "a b".
    /// </summary>
    public static string SanitizeFileName(string s)
    {
        // Input that Utils.fga rejects causes an exception before any replacement is done.
        if (!Utils.fga(s))
        {
            throw new ArgumentNullException(StringTable.emz(-2124229940));
        }

        StringBuilder sb = new StringBuilder(s);
        foreach (char c in InvalidChars)
            sb = sb.Replace(c, ' ');//Replace invalid char with a space
        return sb.ToString();
    }

    public static string GetFileName(string PathName)
    {
        try
        {
            // A dot fourth from the end marks a three-letter extension, as in "x\\a.txt", and the
            // path is then read as a file. Otherwise Utils.igg decides, and anything else goes
            // through PathInfo.
            if (PathName.Length > 4 && PathName[PathName.Length - 4] == '.')
            {
                return new FastFileInfo(PathName).GetFileName();
            }
            else if (Utils.igg(PathName))
            {
                return new FastFileInfo(PathName).GetFileName();
            }

            return new PathInfo(PathName).bmq();//.Name
        }
        catch
        {

        }
        // Reached only when one of the branches above throws, so callers get an empty name instead
        // of an error.
        return string.Empty;
    }

    /// <summary>
    /// Uses the same three-way file or folder test as GetFileName, but in every branch the result
    /// comes from the parent folder through bmr.
    /// </summary>
    public static string GetFileTypeName(string PathName)
    {
        try
        {

            if (PathName.Length > 4 && PathName[PathName.Length - 4] == '.')
            {
                return new FastFileInfo(PathName).GetParentFolder().bmr();
            }
            else if (Utils.igg(PathName))
            {
                return new FastFileInfo(PathName).GetParentFolder().bmr();
            }
            return new PathInfo(PathName).hqt().bmr();
        }
        catch
        {


        }
        return string.Empty;
    }

    public long GetFileSize(string filePath)
    {

        // Falls back to a size of 0 with a cache window of 10; the other short overloads fill in
        // the same defaults.
        return GetFileSize(filePath, 0, 10);
    }

    public long GetFileSize(string filePath, long defLen)
    {

        return GetFileSize(filePath, defLen, 10);
    }

    public long GetFileSize(string filePath, int lastSecondsToCache)
    {

        return GetFileSize(filePath, 0, lastSecondsToCache);
    }

    public long GetFileSize(string filePath, long defLen, int lastSecondsToCache)
    {
        // Cleared first so LastException describes only this call.
        LastException = null;
        if (!FileExists(filePath))
        {
            // The missing file is recorded rather than thrown, and the caller receives defLen.
            LastException = new FileNotFoundException(StringTable.emz(-2124228877) + filePath + StringTable.emz(-2124176868));
            return defLen;
        }
        try
        {
            return new FastFileInfo(filePath).GetFileSize();
        }
        catch (Exception ex)
        {
            LastException = ex;
        }
        return defLen;
    }


    /// <summary>
    /// Static counterpart of GetFileSize: it keeps no error and reads the length from FileInfo
    /// instead of FastFileInfo.
    /// </summary>
    public static long ReadFileSize(string filePath)
    {

        return ReadFileSize(filePath, 0, 10);
    }

    public static long ReadFileSize(string filePath, long defLen)
    {
        return ReadFileSize(filePath, defLen, 10);
    }

    public static long ReadFileSize(string filePath, int lastSecondsToCache)
    {

        return ReadFileSize(filePath, 0, lastSecondsToCache);
    }

    public static long ReadFileSize(string filePath, long defLen, int lastSecondsToCache)
    {
        if (!FileExists(filePath))
        {
            return defLen;
        }
        try
        {
            return new FileInfo(filePath).Length;
        }
        catch { }
        return defLen;
    }


    public static DateTime ReadFileTime(string filePath)
    {
        return ReadFileTime(filePath, DefaultTime, 10);
    }

    public static DateTime ReadFileTime(string filePath, DateTime defValue)
    {

        return ReadFileTime(filePath, defValue, 10);
    }

    public static DateTime ReadFileTime(string filePath, int lastSecondsToCache)
    {

        return ReadFileTime(filePath, DefaultTime, lastSecondsToCache);
    }

    public static DateTime ReadFileTime(string filePath, DateTime defValue, int lastSecondsToCache)
    {
        if (!FileExists(filePath))
        {
            return defValue;
        }
        try
        {
            // Any failure while reading the write time, as well as a missing file, yields
            // defValue.
            return new FastFileInfo(filePath).GetLastWriteTime();
        }
        catch { }
        return defValue;
    }


    /// <summary>
    /// Passing true to FileExists means a failing existence check counts as existing, so the probe
    /// below still runs. A missing file is reported as not locked.
    /// </summary>
    public static bool IsFileLocked(string file)
    {
        if (!FileExists(file, true))
        {
            return false;
        }
        try
        {
            return IsFileLocked(new FileInfo(file), true, 10);
        }

        catch { }
        // Reached when building the FileInfo throws; the file is then treated as locked.
        return true;
    }

    public static bool IsFileLocked(FileInfo file)
    {
        return IsFileLocked(file, true, 10);
    }

    public static bool IsFileLocked(string file, bool 解除操作中檔時的問題)
    {
        if (!FileExists(file, true))
        {
            return false;
        }
        try
        {
            return IsFileLocked(new FileInfo(file), 解除操作中檔時的問題, 10);
        }
        catch { }
        // When FileInfo construction fails, the string overloads return the flag itself as the
        // answer.
        return 解除操作中檔時的問題;
    }

    public static bool IsFileLocked(FileInfo file, bool 解除操作中檔時的問題)
    {
        return IsFileLocked(file, 解除操作中檔時的問題, 10);
    }

    public static bool IsFileLocked(string file, int lastSecondsToCache)
    {
        if (!FileExists(file, true))
        {
            return false;
        }
        try
        {
            return IsFileLocked(new FileInfo(file), true, lastSecondsToCache);
        }
        catch { }
        return true;
    }

    public static bool IsFileLocked(FileInfo file, int lastSecondsToCache)
    {
        return IsFileLocked(file, true, lastSecondsToCache);
    }

    public static bool IsFileLocked(string file, bool 解除操作中檔時的問題, int lastSecondsToCache)
    {
        if (!FileExists(file, true))
        {
            return false;
        }
        try
        {
            return IsFileLocked(new FileInfo(file), 解除操作中檔時的問題, lastSecondsToCache);
        }
        catch { }
        return 解除操作中檔時的問題;
    }

    /// <summary>
    /// Probes the lock by trying an exclusive read/write open. A successful open means not locked,
    /// and an IOException such as a sharing violation means locked. Any other exception leaves the
    /// flag's value, so with true a read-only file that raises UnauthorizedAccessException reports
    /// locked.
    /// </summary>
    public static bool IsFileLocked(FileInfo file, bool 解除操作中檔時的問題, int lastSecondsToCache)
    {

        bool isLocked = 解除操作中檔時的問題;
        if (!FileExists(file.FullName, true))
        {
            return false;
        }
        try
        {
            // FileShare.None makes the open fail whenever another handle is open on the file, and
            // the stream is closed at once.
            using (FileStream fileStream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                isLocked = false;
            }

        }
        catch (IOException)
        {
            isLocked = true;
        }
        catch { }
        return isLocked;
    }

    public static bool IsFileReadable(string file)
    {
        if (!FileExists(file, true))
        {
            return false;
        }
        try
        {
            return IsFileReadable(new FileInfo(file), true, 10);
        }
        catch { }
        return true;
    }

    public static bool IsFileReadable(FileInfo file)
    {
        return IsFileReadable(file, true, 10);
    }

    public static bool IsFileReadable(string file, bool 解除操作中檔時的問題)
    {
        if (!FileExists(file, true))
        {
            return false;
        }
        try
        {
            return IsFileReadable(new FileInfo(file), 解除操作中檔時的問題, 10);
        }
        catch { }
        return 解除操作中檔時的問題;
    }

    public static bool IsFileReadable(FileInfo file, bool 解除操作中檔時的問題)
    {
        return IsFileReadable(file, 解除操作中檔時的問題, 10);
    }

    public static bool IsFileReadable(string file, int lastSecondsToCache)
    {
        if (!FileExists(file, true))
        {
            return false;
        }
        try
        {
            return IsFileReadable(new FileInfo(file), true, lastSecondsToCache);
        }
        catch { }
        return true;
    }

    public static bool IsFileReadable(FileInfo file, int lastSecondsToCache)
    {
        return IsFileReadable(file, true, lastSecondsToCache);
    }

    public static bool IsFileReadable(string file, bool 解除操作中檔時的問題, int lastSecondsToCache)
    {
        if (!FileExists(file, true))
        {
            return false;
        }
        try
        {
            return IsFileReadable(new FileInfo(file), 解除操作中檔時的問題, lastSecondsToCache);
        }
        catch { }
        return 解除操作中檔時的問題;
    }

    /// <summary>
    /// Returns true when a shared read open succeeds and false on UnauthorizedAccessException. Any
    /// other exception returns the opposite of the flag, so with the default true a file held
    /// exclusively by another process gives IOException and reports false.
    /// </summary>
    public static bool IsFileReadable(FileInfo file, bool 解除操作中檔時的問題, int lastSecondsToCache)
    {

        // The variable holds the readability answer despite its name; it starts as the negated
        // flag for the unlisted exception cases.
        bool isLocked = !解除操作中檔時的問題;
        if (!FileExists(file.FullName, true))
        {
            return false;
        }

        try
        {
            using (FileStream fileStream = file.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                isLocked = true;
            }

        }
        catch (UnauthorizedAccessException)
        {
            isLocked = false;
        }
        catch { }
        return isLocked;
    }


    public static bool FileExists(string filePath)
    {
        return FileExists(filePath, false, 10);
    }

    public static bool FileExists(string filePath, bool defValue)
    {

        return FileExists(filePath, defValue, 10);
    }

    public static bool FileExists(string filePath, int lastSecondsToCache)
    {
        return FileExists(filePath, false, lastSecondsToCache);
    }

    /// <summary>
    /// defValue is returned only when File.Exists throws; otherwise its result is used directly.
    /// </summary>
    public static bool FileExists(string filePath, bool defValue, int lastSecondsToCache)
    {
        bool val = defValue;
        try
        {
            val = System.IO.File.Exists(filePath);
        }
        catch { }

        return val;
    }

    /// <summary>
    /// Checks that the path appears with this exact text in a listing of its containing folder,
    /// compared after Trim and ToLower. Any exception falls back to plain directory and then file
    /// existence checks.
    /// </summary>
    public static bool DirectoryExistsExact(string filePath, bool verifyFile)
    {
        try
        {
            // Trailing backslashes are removed so "C:\\Data\\" is compared as "C:\\Data", which
            // matches how listings spell entries.
            filePath = filePath.Trim().TrimEnd('\\');

            var lowF = filePath.ToLower();
            var fullK = string.Empty;
            bool vv = false;
            // Paths of 8 characters or more with an extension of 1 to 6 characters are treated as
            // files, optionally confirmed by Utils.igg when verifyFile is set. Shorter paths are
            // always looked up among directories only.
            if (filePath.Length >= 8)
            {
                var source = new FastFileInfo(filePath);
                if (source.GetExtension().Length <= 6 && source.GetExtension().Length > 0)
                {
                    vv = true;
                    if (verifyFile)
                    {
                        vv = Utils.igg(filePath);
                    }
                }
            }

            if (vv)
            {
                fullK = new FastFileInfo(filePath).GetParentFolder().bmr();

            }
            else
            {
                fullK = new PathInfo(filePath).hqt().bmr();
            }

            if (VerboseLogging)
            {
                Utils.iev(StringTable.emz(-2124171841) + filePath);
                Utils.iev(StringTable.emz(-2124176893) + fullK);
            }

            //read from cache

            List<string> rs = null;
            // The vv-dependent part of the key keeps the folders-only and folders-plus-files
            // listings of the same folder apart in the cache.
            object _v = CacheStore.cnb().cnc(StringTable.emz(-2124176842) + (vv ? StringTable.emz(-2124175920) : string.Empty) + StringTable.emz(-2124175926), fullK);
            if (_v != null && _v.GetType() == typeof(List<string>))
            {
                rs = (List<string>)_v;
            }
            if (rs == null)
            {
                // Directory.GetDirectories and GetFiles return entries prefixed with fullK, so
                // each one can be compared with the whole lowered input.
                rs = new List<string>(Directory.GetDirectories(fullK));
                if (vv)
                {
                    rs.AddRange(Directory.GetFiles(fullK));
                }

                if (rs.Count > 0) //把空白的new list存到cache了,每次都拿的到,但是rs.count == 0
                {
                    // Only non-empty listings are cached, for 30 seconds, so an empty folder is
                    // listed from disk on every call.
                    rs = General.haq(rs);
                    //Keep in the cache
                    CacheStore.cnb().cnb(StringTable.emz(-2124176842) + (vv ? StringTable.emz(-2124175920) : string.Empty) + StringTable.emz(-2124175926), fullK, rs, DateTime.Now.AddSeconds(30));
                }
            }
            foreach (var item in rs)
                if (item.Trim().ToLower() == lowF) { return true; }
            return false;
        }
        catch { }

        // Fallback when listing or caching throws: the path counts if it exists either as a
        // directory or as a file.
        if (!DirectoryExists(filePath))
        {
            return FileExists(filePath);
        }

        return true;
    }

    public static bool DirectoryExists(string directoryPath)
    {
        return DirectoryExists(directoryPath, false, 10);
    }

    public static bool DirectoryExists(string directoryPath, bool defValue)
    {

        return DirectoryExists(directoryPath, defValue, 10);
    }

    public static bool DirectoryExists(string directoryPath, int lastSecondsToCache)
    {
        return DirectoryExists(directoryPath, false, lastSecondsToCache);
    }

    /// <summary>
    /// A cached true is returned at once. A cached false is ignored and the disk is checked again,
    /// so a directory that was just created is seen without waiting for the 5-second entry to
    /// expire.
    /// </summary>
    public static bool DirectoryExists(string directoryPath, bool defValue, int lastSecondsToCache)
    {

        //先從cache拿看看
        string key = StringTable.emz(-2124175932);
        object _v = CacheStore.cnb().cnc(key, directoryPath);
        if (_v != null && (_v.GetType() == typeof(bool)))
        {
            if ((bool)_v) { return true; } //存在
        }


        bool val = defValue;
        try
        {
            val = System.IO.Directory.Exists(directoryPath);
        }
        catch { }

        // Each fresh answer, true or false, is stored for 5 seconds under the path.
        CacheStore.cnb().cnb(key, directoryPath, val, DateTime.Now.AddSeconds(5));//不存在的機率高,有cacheTime

        return val;
    }


    public static bool DeleteFile(string path, DeleteMode option, bool throwError)
    {
        // Overwrites the cache entry for this path with null and an expiry of now, both before and
        // after the existence check.
        CacheStore.cnb().cnb(StringTable.emz(-2124175894), path, null, DateTime.Now);
        if (!FileExists(path))
        {
            // A file that is already gone counts as a successful delete.
            return true;
        }
        CacheStore.cnb().cnb(StringTable.emz(-2124175894), path, null, DateTime.Now);

        try
        {
            switch (option)
            {
                // Files for which LinkChecker.ajc or ajb returns true are left in place, yet the
                // method still returns true.
                case DeleteMode.SkipLinks:
                    {
                        if (!(LinkChecker.ajc(path) || LinkChecker.ajb(path)))
                        {
                            File.Delete(path);
                        }
                    }
                    break;

                // The opposite rule: only such files are deleted, and any other file returns false
                // without being touched.
                case DeleteMode.LinksOnly:
                    {
                        if (!(LinkChecker.ajc(path) || LinkChecker.ajb(path)))
                        {
                            return false;
                        }
                        File.Delete(path);
                    }
                    break;

                case DeleteMode.Normal:
                default:
                    {
                        File.Delete(path);
                    }
                    break;



            }
            return true;
        }
        catch
        {
            if (throwError)
            {
                // With throwError set, the original exception reaches the caller with its stack
                // intact; otherwise failures return false.
                throw;
            }
        }

        return false;
    }

    public static bool DeleteDirectory(string path, DeleteMode option, bool throwError)
    {

        // Uses the same cache key as DirectoryExists, so the check below reads the disk instead of
        // a cached true.
        CacheStore.cnb().cnb(StringTable.emz(-2124175932), path, null, DateTime.Now);
        if (!DirectoryExists(path))
        {
            return true;
        }
        // Clears the true that DirectoryExists has just cached, so checks after the delete do not
        // see the removed directory for the next 5 seconds.
        CacheStore.cnb().cnb(StringTable.emz(-2124175932), path, null, DateTime.Now);


        try
        {
            switch (option)
            {
                case DeleteMode.SkipLinks:
                    {
                        if (!(LinkChecker.ajc(path) || LinkChecker.ajb(path)))
                        {
                            Directory.Delete(path, true);
                        }
                    }
                    break;

                case DeleteMode.LinksOnly:
                    {
                        if (!(LinkChecker.ajc(path) || LinkChecker.ajb(path)))
                        {
                            return false;
                        }
                        // Unlike the other modes, this uses the non-recursive overload.
                        Directory.Delete(path);
                    }
                    break;

                case DeleteMode.Normal:
                default:
                    {
                        Directory.Delete(path, true);
                    }
                    break;

            }
            return true;
        }
        catch
        {
            if (throwError)
            {
                throw;
            }
        }

        return false;
    }

    /// <summary>
    /// Lists files and keeps only entries that are neither Hidden nor System. Depending on Utils
    /// settings it also drops names with a given prefix, read-only files (unless _skipFileName is
    /// set) and Offline files. The result goes through General.haq. A missing directory or any
    /// exception yields an empty array.
    /// </summary>
    public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption, bool _skipFileName)
    {
        if (!DirectoryExists(path))
        {
            return new string[0];
        }
        try
        {
            var sRs = new List<string>();
            // A null pattern is replaced by a default pattern from the string table.
            var all = Directory.GetFiles(path, searchPattern ?? StringTable.emz(-2124273120), searchOption);
            for (int i = 0; i < all.Length; i++)
            {
                var item = all[i];
                FastFileInfo ffi = new FastFileInfo(item);

                if (Utils.ier(StringTable.emz(-2124196921)) && ffi.GetFileName().StartsWith(StringTable.emz(-2124273639)))
                {
                    continue;
                }
                if (
                    ((ffi.GetAttributes() & FileAttributes.Hidden) != FileAttributes.Hidden && (ffi.GetAttributes() & FileAttributes.System) != FileAttributes.System)
                    )
                {
                    // The read-only filter can be turned off by _skipFileName, but the Offline
                    // filter below depends only on the setting.
                    if (!_skipFileName && Utils.ifa(StringTable.emz(-2124196963)) == StringTable.emz(-2124196934) && (ffi.GetAttributes() & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        continue;
                    }
                    if (Utils.ifa(StringTable.emz(-2124196963)) == StringTable.emz(-2124196934) && (ffi.GetAttributes() & FileAttributes.Offline) == FileAttributes.Offline)
                    {
                        continue;
                    }
                    sRs.Add(item.ToString());
                }
            }
            return General.haq(sRs).ToArray();
        }
        catch
        {
            return new string[0];
        }
    }

    /// <summary>
    /// Same filtering as GetFiles, applied to subdirectories through PathInfo, whose bmp supplies
    /// the attributes.
    /// </summary>
    public static string[] GetDirectories(string path, string searchPattern, SearchOption searchOption, bool _skipFileName)
    {
        if (!DirectoryExists(path))
        {
            return new string[0];
        }
        try
        {
            var sRs = new List<string>();
            var all = Directory.GetDirectories(path, searchPattern ?? StringTable.emz(-2124273120), searchOption);
            for (int i = 0; i < all.Length; i++)
            {
                var item = all[i];
                PathInfo f = new PathInfo(item);
                if (Utils.ier(StringTable.emz(-2124196921)) && f.bmq().StartsWith(StringTable.emz(-2124273639)))
                {
                    continue;
                }

                if (
                    ((f.bmp() & FileAttributes.Hidden) != FileAttributes.Hidden && (f.bmp() & FileAttributes.System) != FileAttributes.System)
                    )
                {
                    if (!_skipFileName && Utils.ifa(StringTable.emz(-2124196963)) == StringTable.emz(-2124196934) && (f.bmp() & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        continue;
                    }
                    if (Utils.ifa(StringTable.emz(-2124196963)) == StringTable.emz(-2124196934) && (f.bmp() & FileAttributes.Offline) == FileAttributes.Offline)
                    {
                        continue;
                    }
                    sRs.Add(item.ToString());
                }
            }
            return General.haq(sRs).ToArray();
        }
        catch
        {
            return new string[0];
        }
    }

    /// <summary>
    /// Returns true when the directory already exists or appears after creation. Failure to create,
    /// or no directory after about 5 seconds of waiting, returns false.
    /// </summary>
    public static bool CreateDirectory(string 路徑)
    {
        if (DirectoryExists(路徑))
        {
            return true;
        }
        try
        {
            System.IO.Directory.CreateDirectory(路徑);
        }
        catch
        {
            return false;
        }
        //確認是否完成
        if (!DirectoryExists(路徑))
        {
            // Polls up to 50 times at 100 ms intervals, about 5 seconds. This works because
            // DirectoryExists does not trust a cached false.
            int i = 0;
            while (i < 50)
            {
                System.Threading.Thread.Sleep(100);
                if (DirectoryExists(路徑))
                {
                    break;
                }
                i++;
            }

            if (!DirectoryExists(路徑))
            {

                // Logs through PluginSerializer.iks before reporting failure.
                PluginSerializer.iks(StringTable.emz(-2124175973));
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Clears the directory with a recursive delete first; a failed delete stops the method before
    /// anything is created.
    /// </summary>
    public static bool RecreateDirectory(string 路徑)
    {
        if (DirectoryExists(路徑))
        {
            if (!DeleteDirectory(路徑, DeleteMode.Normal, false))
            {
                return false;
            }
        }

        return CreateDirectory(路徑);
    }

    public static bool WriteFileWithRetry(string 路徑檔, byte[] 資料)
    {
        Exception writeError = null;


        // The write runs through Utils.ffy together with a label built from the path.
        Utils.ffy(delegate ()
        {
            //寫入
            System.IO.File.WriteAllBytes(路徑檔, 資料);
        }, StringTable.emz(-2124196938) + 路徑檔);
        if (writeError != null)
        {
            throw writeError;
        }

        // The write counts only once File.Exists sees the file, polled for up to about 5 seconds.
        if (!File.Exists(路徑檔))
        {
            int i = 0;
            while (i < 50)
            {
                System.Threading.Thread.Sleep(100);
                if (File.Exists(路徑檔))
                {
                    break;
                }
                i++;
            }

            if (!File.Exists(路徑檔))
            {
                PluginSerializer.iks(StringTable.emz(-2124176011));
                return false;
            }

        }
        return true;
    }

    /// <summary>
    /// Returns false when the write throws, when the file is not found right afterwards, or when
    /// that check throws. Unlike the other write helpers it does not wait.
    /// </summary>
    public static bool WriteFileBytes(string 路徑檔, byte[] 資料)
    {
        Exception e = null;
        try
        {
            //寫入
            System.IO.File.WriteAllBytes(路徑檔, 資料);
        }
        catch (Exception ex)
        {
            e = ex;
        }

        if (e != null)
        {
            return false;
        }

        try
        {
            if (!System.IO.File.Exists(路徑檔))
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            e = ex;
        }

        if (e != null)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// Transforms the data with Utils.ffy, then ByteCipher.ccb with a string-table argument, then
    /// Utils.iep, and writes the result. ReadEncryptedFile applies the same helpers with
    /// ByteCipher.ccc and the same argument, so the two must be changed together.
    /// </summary>
    public static bool WriteEncryptedFile(string 路徑檔, byte[] 資料)
    {
        Exception e = null;


        //加密寫檔
        byte[] x = Utils.iep(ByteCipher.ccb(Utils.ffy(資料), StringTable.emz(-2124176173)));

        try
        {
            //寫入
            System.IO.File.WriteAllBytes(路徑檔, x);
        }
        catch (Exception ex)
        {
            e = ex;
        }

        if (e != null)
        {
            return false;
        }

        try
        {
            if (!System.IO.File.Exists(路徑檔))
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            e = ex;
        }

        if (e != null)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// Returns null when the file cannot be read and also when decoding throws, so callers cannot
    /// tell these two cases apart.
    /// </summary>
    public static byte[] ReadEncryptedFile(string 路徑檔)
    {

        byte[] x = null;
        try
        {
            x = System.IO.File.ReadAllBytes(路徑檔);
        }
        catch
        {
            return null;
        }


        try
        {
            //解密寫檔
            var t = Utils.iep(ByteCipher.ccc(Utils.ffy(x), StringTable.emz(-2124176173)));
            return t;
        }
        catch
        {

        }

        return null;
    }



    /// <summary>
    /// Runs the write on a background thread registered with ThreadManager.ffb while the caller
    /// waits, then confirms the file as WriteFileWithRetry does.
    /// </summary>
    public static bool WriteFileOnThread(string 路徑檔, byte[] 資料)
    {
        Exception writeError = null;


        // The closure hands any write exception back through writeError, which is read only after
        // the thread has stopped.
        Thread t = new Thread(new ThreadStart(delegate ()
                    {
                        //寫入

                        try
                        {
                            System.IO.File.WriteAllBytes(路徑檔, 資料);
                        }
                        catch (Exception ex)
                        {
                            writeError = ex;
                        }
                    }));
        t.IsBackground = true;
        t.Name = StringTable.emz(-2124176187) + 路徑檔;
        t.Start();
        ThreadManager.ffb(t, StringTable.emz(-2124176187) + 路徑檔);

        // Polls every 5 ms until the thread is stopped or aborted, or a stop or abort has been
        // requested; it has no timeout.
        while (true)
        {
            if ((t.ThreadState & (ThreadState.Stopped | ThreadState.StopRequested |
                ThreadState.Aborted | ThreadState.AbortRequested)) != 0)
            {
                break;
            }
            Thread.Sleep(5);
        }

        if (writeError != null)
        {
            return false;
        }

        if (!FileExists(路徑檔))
        {
            int i = 0;
            while (i < 50)
            {
                System.Threading.Thread.Sleep(100);
                if (FileExists(路徑檔))
                {
                    break;
                }
                i++;
            }

            if (!FileExists(路徑檔))
            {
                PluginSerializer.iks(StringTable.emz(-2124176011));
                return false;
            }

        }
        return true;
    }

    public static bool CopyFile(string 要複製的路徑檔, string 目標路徑檔)
    {
        return CopyFile(要複製的路徑檔, 目標路徑檔, false);
    }

    /// <summary>
    /// Refuses a missing source and, without the overwrite flag, an existing target. Success needs
    /// both a copy without exception and a target that exists afterwards.
    /// </summary>
    public static bool CopyFile(string 要複製的路徑檔, string 目標路徑檔, bool 強制覆蓋)
    {
        if (!FileExists(要複製的路徑檔))
        {
            return false;
        }
        if (FileExists(目標路徑檔) && !強制覆蓋)
        {
            return false;
        }

        bool 出錯 = false;

        try
        {
            System.IO.File.Copy(要複製的路徑檔, 目標路徑檔, 強制覆蓋);
        }
        catch
        {
            出錯 = true;
        }

        return !出錯 && FileExists(目標路徑檔);

    }

    /// <summary>
    /// Copy mode without overwrite, so it fails whenever the target already exists; MoveOrCopyFile
    /// relies on this to make backups.
    /// </summary>
    public static bool CopyFile2(string 要複製的路徑檔, string 目標路徑檔)
    {
        return MoveOrCopyFile(要複製的路徑檔, 目標路徑檔, false, false);
    }

    /// <summary>
    /// Moves or copies the file. When the overwrite flag is set and the target already exists, the
    /// current target is first saved to a backup beside it. If the move or copy throws, the backup
    /// is copied back over the target. On success the backup file is not removed.
    /// </summary>
    public static bool MoveOrCopyFile(string 要複製的路徑檔, string 目標路徑檔, bool 強制覆蓋, bool 直接轉移)
    {
        if (!FileExists(要複製的路徑檔))
        {
            return false;
        }
        var bakFile = string.Empty;
        bool failed = false;

        if (直接轉移)
        {
            //移動
            if (FileExists(目標路徑檔))
            {
                if (!強制覆蓋)
                {
                    return false;
                }
                // The backup name is the target path, a string-table suffix, and the seconds since
                // 1970 measured from local DateTime.Now. TotalSeconds is a double, so the suffix
                // can carry a fraction.
                bakFile = 目標路徑檔 + StringTable.emz(-2124176151) + (DateTime.Now - new DateTime(1970, 1, 1,0, 0, 0, 0)).TotalSeconds.ToString();
                if (!CopyFile2(目標路徑檔, bakFile))
                {
                    return false;
                }
                // In move mode the target is deleted after the backup, because File.Move here is
                // called without an overwrite option.
                if (!DeleteFile(目標路徑檔, DeleteMode.Normal, false))
                {
                    return false;
                }
            }
            try
            {
                System.IO.File.Move(要複製的路徑檔, 目標路徑檔);
            }
            catch
            {
                failed = true;
            }
        }
        else
        {
            //檢查如果另一檔存在
            if (FileExists(目標路徑檔))
            {
                if (!強制覆蓋)
                {
                    return false;
                }
                bakFile = 目標路徑檔 + StringTable.emz(-2124176151) + (DateTime.Now - new DateTime(1970, 1, 1,0, 0, 0, 0)).TotalSeconds.ToString();


                if (!CopyFile2(目標路徑檔, bakFile))
                {
                    return false;
                }
            }

            try
            {
                System.IO.File.Copy(要複製的路徑檔, 目標路徑檔, 強制覆蓋);
            }
            catch
            {
                failed = true;
            }
        }

        if (!failed)
        {
            if (FileExists(目標路徑檔))
            {
                // After a move, File.Move has already removed the source, and DeleteFile returns
                // true for a missing file. If deleting the source fails, the new target is deleted
                // and false is returned.
                if (!直接轉移 || DeleteFile(要複製的路徑檔, DeleteMode.Normal, false))
                {
                    return true;
                }
                else
                {
                    //如果移動移不過來的話
                    DeleteFile(目標路徑檔, DeleteMode.Normal, false);
                    return false;
                }
            }
            return false;
        }
        else
        {
            //搬檔失敗
            if (!string.IsNullOrEmpty(bakFile) && FileExists(bakFile))
            {
                //回溯搬檔
                try
                {
                    // Restores by copying the backup over the target. If that throws, it deletes
                    // the target and renames the backup into its place, ignoring any further
                    // error.
                    System.IO.File.Copy(bakFile, 目標路徑檔, true);
                    DeleteFile(bakFile, DeleteMode.Normal, false);
                }
                catch
                {
                    try
                    {
                        DeleteFile(目標路徑檔, DeleteMode.Normal, false);
                        System.IO.File.Move(bakFile, 目標路徑檔);
                    }
                    catch { }
                }
            }
        }

        return false;

    }

    /// <summary>
    /// Refuses a missing source or an existing target, then confirms that the target exists after
    /// Directory.Move.
    /// </summary>
    public static bool MoveDirectory(string 要複製的路徑, string 目標路徑)
    {
        if (!DirectoryExists(要複製的路徑))
        {
            return false;
        }
        if (DirectoryExists(目標路徑))
        {
            return false;
        }

        bool 出錯 = false;
        try
        {
            System.IO.Directory.Move(要複製的路徑, 目標路徑);
        }
        catch
        {
            出錯 = true;
        }
        //檢查
        if (!出錯)
        {
            // Drops the cached existence of the source so that DirectoryExists stops reporting the
            // moved-away path.
            CacheStore.cnb().cnb(StringTable.emz(-2124175932), 要複製的路徑, null, DateTime.Now);
            if (DirectoryExists(目標路徑))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true only if the ReadOnly attribute can be read and is set; any exception gives
    /// false.
    /// </summary>
    public static bool IsReadOnly(string filePath)
    {

        try
        {
            FileInfo file = new FileInfo(filePath);
            if ((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                return true;
            }

        }
        catch { }
        return false;
    }

    /// <summary>
    /// Depth-first search that returns on the first read-only item. It visits only what
    /// GetDirectories and GetFiles return, so hidden, system, and under the matching setting
    /// read-only or offline entries are never examined.
    /// </summary>
    public static bool HasReadOnlyContent(string path)
    {

        try
        {
            foreach (string subdir in GetDirectories(path, null, SearchOption.TopDirectoryOnly, false))
            {
                if (HasReadOnlyContent(subdir))
                {
                    return true;
                }
            }
            foreach (string subfile in GetFiles(path, null, SearchOption.TopDirectoryOnly, false))
            {
                FileInfo file = new FileInfo(subfile);
                if ((file.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    return true;
                }
            }

            // The folder's own attribute is checked last, after all of its contents.
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            if ((directoryInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                return true;
            }


        }
        catch { }

        return false;
    }



    /// <summary>
    /// True when every listed file in the tree passes IsFileReadable with its defaults; an empty
    /// folder is readable, and any exception makes the result false.
    /// </summary>
    public static bool IsDirectoryReadable(string 路徑)
    {
        try
        {
            foreach (string subdir in GetDirectories(路徑, null, SearchOption.TopDirectoryOnly, false))
            {
                if (!IsDirectoryReadable(subdir))
                {
                    return false;
                }
            }

            foreach (string subfile in GetFiles(路徑, null, SearchOption.TopDirectoryOnly, false))
            {
                if (!IsFileReadable(subfile))
                {
                    return false;
                }
            }
        }
        catch
        {
            return false;
        }

        return true;
    }

    public static bool SetFileReadOnly(string filePath)
    {

        try
        {
            FileInfo file = new FileInfo(filePath);
            // Adds the flag without touching the other attribute bits.
            file.Attributes |= FileAttributes.ReadOnly;
            return true;
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Sets ReadOnly bottom-up: subfolders first, then files, then the folder itself. A failure
    /// stops the walk and returns false, leaving items changed before that point as they are.
    /// </summary>
    public static bool SetDirectoryReadOnly(string path)
    {

        try
        {
            foreach (string subdir in GetDirectories(path, null, SearchOption.TopDirectoryOnly, false))
            {

                if (!SetDirectoryReadOnly(subdir))
                {
                    return false;
                }
            }

            foreach (string subfile in GetFiles(path, null, SearchOption.TopDirectoryOnly, false))
            {
                FileInfo file = new FileInfo(subfile);
                file.Attributes |= FileAttributes.ReadOnly;
            }

            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            {
                directoryInfo.Attributes |= FileAttributes.ReadOnly;
            }
            return true;

        }
        catch { }
        return false;
    }


    public static bool ClearFileReadOnly(string filePath)
    {

        try
        {
            FileInfo file = new FileInfo(filePath);
            // Removes only the ReadOnly bit and keeps the other attributes.
            file.Attributes &= ~FileAttributes.ReadOnly;
            return true;
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Mirror of SetDirectoryReadOnly that clears the flag in the same order, with the same early
    /// stop on failure.
    /// </summary>
    public static bool ClearDirectoryReadOnly(string path)
    {

        try
        {
            foreach (string subdir in GetDirectories(path, null, SearchOption.TopDirectoryOnly, false))
            {

                if (!ClearDirectoryReadOnly(subdir))
                {
                    return false;
                }
            }

            foreach (string subfile in GetFiles(path, null, SearchOption.TopDirectoryOnly, false))
            {
                FileInfo file = new FileInfo(subfile);
                file.Attributes &= ~FileAttributes.ReadOnly;
            }

            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            {
                directoryInfo.Attributes &= ~FileAttributes.ReadOnly;
            }
            return true;

        }
        catch { }
        return false;
    }
}
