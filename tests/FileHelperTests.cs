/*
 * Tests FileHelper inside a fresh temporary folder: writing and reading text and bytes, handling
 * folders and files, saving and loading JSON, copying a file, and the empty results that null or
 * empty paths and data give. xUnit builds a new instance for each test, so each test gets its own
 * folder, and Dispose removes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class FileHelperTests : IDisposable
{
    /// <summary>
    /// Made once per test instance, so no test sees another test's files.
    /// </summary>
    private readonly string dir = Directory.CreateTempSubdirectory().FullName;

    public void Dispose()
    {
        // Deletes recursively, so the files and subfolders a test leaves go too.
        Directory.Delete(dir, true);
    }

    [Fact]
    public void TextAndBytesAreWrittenAppendedAndRead()
    {
        string textPath = Path.Combine(dir, "a.txt");
        // The non-ASCII letter checks that the text keeps its encoding through write, append and
        // read.
        FileHelper.WriteTextToPath(textPath, "héllo");
        FileHelper.AppendText(textPath, " world");
        Assert.Equal("héllo world", FileHelper.ReadText(textPath));

        string bytesPath = Path.Combine(dir, "a.bin");
        FileHelper.WriteAllBytesToPath(bytesPath, new byte[] { 1, 2, 255 });
        Assert.Equal(new byte[] { 1, 2, 255 }, FileHelper.ReadBytes(bytesPath));
    }

    [Fact]
    public void FoldersAndFilesAreMadeCheckedDeletedAndCleared()
    {
        string sub = Path.Combine(dir, "sub");
        FileHelper.EnsureDir(sub);
        string file = Path.Combine(sub, "f.txt");
        File.WriteAllText(file, "x");
        // EnsureFlie is expected to report whether the file exists: true here, false once the file
        // is deleted.
        Assert.True(FileHelper.EnsureFlie(file));

        FileHelper.DeleteFile(file);
        Assert.False(FileHelper.EnsureFlie(file));

        FileHelper.ClearDir(sub);
        // ClearDir removes the folder itself, not only what is in it.
        Assert.False(Directory.Exists(sub));
    }

    [Fact]
    public void DirNameOfAssetPathIsItsLastFolder()
    {
        Assert.Equal("b", FileHelper.GetDirNameByAssetPath("a/b/c.png"));
        // Empty input gives an empty name rather than null.
        Assert.Equal(string.Empty, FileHelper.GetDirNameByAssetPath(string.Empty));
    }

    [Fact]
    public void JsonDataIsSavedAppendedAndReadBack()
    {
        string dicPath = Path.Combine(dir, "d.json");
        FileHelper.SaveData(dicPath, new Dictionary<string, object> { { "name", "mj" }, { "level", 3 } });
        Dictionary<string, object> dic = FileHelper.GetListData(dicPath);
        Assert.Equal("mj", dic["name"]);
        // The level was stored as int 3 but reads back as long 3L, because the JSON read gives
        // whole numbers as long.
        Assert.Equal(3L, dic["level"]);

        string listPath = Path.Combine(dir, "l.json");
        FileHelper.AppedData(listPath, new List<object> { 1, "two" });
        // Appending to a file that does not exist yet leaves an array that reads back with 1 as
        // long.
        Assert.Equal(new List<object> { 1L, "two" }, FileHelper.GetObjData(listPath));
    }

    [Fact]
    public void CopyFileCopiesEveryByteAcrossBuffers()
    {
        // A fixed seed makes the data the same on every run, and each of the 5000 bytes is
        // compared after the copy.
        byte[] data = new byte[5000];
        new Random(1).NextBytes(data);
        string src = Path.Combine(dir, "src.bin");
        string dst = Path.Combine(dir, "dst.bin");
        File.WriteAllBytes(src, data);

        Assert.True(FileHelper.CopyFile(src, dst));
        Assert.Equal(data, File.ReadAllBytes(dst));
    }

    [Fact]
    public void MissingPathsAndDataGiveEmptyResults()
    {
        // A null path must return without throwing.
        FileHelper.WriteTextToPath(null, "x");
        // Null data writes no file at all.
        FileHelper.WriteAllBytesToPath(Path.Combine(dir, "none.bin"), null);
        Assert.False(File.Exists(Path.Combine(dir, "none.bin")));
        Assert.Equal(string.Empty, FileHelper.ReadText(null));
        Assert.Null(FileHelper.ReadBytes(string.Empty));
        Assert.False(FileHelper.CopyFile(string.Empty, "x"));

        string path = Path.Combine(dir, "n.json");
        FileHelper.SaveData(path, null);
        // Saving null leaves an empty file, and reading that file gives null, not an empty
        // dictionary.
        Assert.Equal(string.Empty, File.ReadAllText(path));
        Assert.Null(FileHelper.GetListData(path));
    }
}
