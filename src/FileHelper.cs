/*
 * Wraps System.IO for UTF-8 text and byte reads and writes, directory handling, file copying, and
 * saving or loading objects as JSON through JsonHelper. A null or empty path is logged as a
 * warning and answered with a neutral value, while other failures surface as the usual System.IO
 * exceptions. Writes do not create parent folders, so EnsureDir must run first for a new
 * directory. It must run again after ClearDir, which removes the folder itself.
 */
using UnityEngine;
using System;
using mj.modular;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class FileHelper
{
    /// <summary>
    /// A bare file name such as "c.png" has an empty directory part, so the split yields one empty
    /// entry and the result is an empty string.
    /// </summary>
    public static string GetDirNameByAssetPath(string assetPath)
    {
        if (string.IsNullOrEmpty(assetPath))
        {
            Debug.LogError("FileHelper GetDirNameByAssetPath assetPath is null or empty! ");
            return string.Empty;
            
        }

        // Path.GetDirectoryName returns the platform separator, so both it and '/' split the path.
        // Example: "a/b/c.png" gives "b".
        string dirPath = Path.GetDirectoryName(assetPath);

        //拆分
        string[] dirArry = dirPath.Split('/', Path.DirectorySeparatorChar);

        if (dirArry.Length < 1)
        {
            return string.Empty;
        }

        return dirArry[dirArry.Length - 1];
    }
    
    /// <summary>
    /// Overwrites any existing file, but the folder must already exist.
    /// </summary>
    public static void WriteTextToPath(string filePath, string content)
    {
        if (string.IsNullOrEmpty(filePath)) 
        {
            Logger.LogWarning("Filepath is null!");
            return;
        }
        
        File.WriteAllText(filePath, content, System.Text.Encoding.UTF8);
    }

    /// <summary>
    /// An empty array still writes a zero-length file; only null data is refused.
    /// </summary>
    public static void WriteAllBytesToPath(string filePath, byte[] data)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            Logger.LogWarning("Filepath is null or empty!");
            return;
        }

        if (data == null)
        {
            Logger.LogError("WriteAllBytesToPath data can not be null!");
            return;
        }

        File.WriteAllBytes(filePath, data);
    }

    /// <summary>
    /// Content is added as is with no newline, so successive calls run together unless each content
    /// ends with one.
    /// </summary>
    public static void AppendText(string filePath, string content)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            Logger.LogWarning("Filepath is null!");
            return;
        }
        File.AppendAllText(filePath, content, System.Text.Encoding.UTF8);
    }

    /// <summary>
    /// A missing file still throws; only a null or empty path gives an empty string.
    /// </summary>
    public static string ReadText(string filePath)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            Logger.LogWarning("Filepath is null!");
            return string.Empty;
        }

        return File.ReadAllText(filePath, System.Text.Encoding.UTF8);
    }

    public static byte[] ReadBytes(string filePath)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            Logger.LogWarning("Filepath is null!");
            return null;
        }

        return File.ReadAllBytes(filePath);
    }

    /// <summary>
    /// Deletes the directory itself together with every file and subfolder, not just its contents;
    /// a missing directory is left alone without error.
    /// </summary>
    public static void ClearDir(string dirPath)
    {
        if (string.IsNullOrEmpty(dirPath))
        {
            Logger.LogWarning("dirPath is null!");
            return;
        }

        DirectoryInfo dirInfo = new DirectoryInfo(dirPath);
        if (dirInfo.Exists)
        {
            dirInfo.Delete(true);
        }

    }

    public static void DeleteFile(string filePath)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            Logger.LogWarning("filePath is null!");
            return;
        }

        if (EnsureFlie(filePath))
        {
            File.Delete(filePath);
        }
    }

    public static void EnsureDir(string dirPath)
    {
        if (string.IsNullOrEmpty(dirPath))
        {
            Logger.LogWarning("dirPath is null!");
            return;
        }

        if (!Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }
    }

    /// <summary>
    /// Only checks existence and never creates the file; File.Exists also gives false for a
    /// directory path.
    /// </summary>
    public static bool EnsureFlie(string filePath)
    {
        if (File.Exists(filePath))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A null object becomes an empty file rather than going to JsonHelper.Serialize, which logs an
    /// error and returns null for it.
    /// </summary>
    public static void SaveData(string fileName, object pObject)
    {
        string result;

        if (pObject == null)
        {
            result = string.Empty;
        }
        else
        {
            result = JsonHelper.Serialize(pObject);
        }

        WriteTextToPath(fileName, result);
    }

    //数据追加
    public static void AppedData(string fileName, object pObject)
    {
        UnityEngine.Debug.Log(pObject.GetType());
        string result = JsonHelper.Serialize(pObject);
        File.AppendAllText(fileName, result, System.Text.Encoding.UTF8);
    }
    /// <summary>
    /// 反序列化一个文件，返回列表对象
    /// </summary>
    /// <param name="fileName"></param>
    public static List<object> GetObjData(string fileName)
    {
        // Reads the whole file and returns null when it is empty or its top-level JSON value is
        // not an array; a missing file throws.
        StreamReader f = File.OpenText(fileName);
        string str = f.ReadToEnd();
        f.Close();

        return JsonHelper.DerializeAsList(str);
    }
    /// <summary>
    /// 得到数据
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public static Dictionary<string, object> GetListData(string fileName)
    {
        // Same read as GetObjData but for a top-level JSON object; any other value, or an empty
        // file, gives null.
        StreamReader f = File.OpenText(fileName);
        string str = f.ReadToEnd();
        f.Close();

        return JsonHelper.DerializeAsDic(str);
    }

    /// <summary>
    /// 将文件拷贝到目标文件路径
    /// </summary>
    /// <param name="srcPath"></param>
    /// <param name="dstPath"></param>
    /// <returns></returns>
    public static bool CopyFile(string srcPath, string dstPath)
    {
        // Returns false only for a null or empty path; other failures throw. The source opens
        // first, so a missing source throws before the destination is created or truncated.
        if (string.IsNullOrEmpty(srcPath) || string.IsNullOrEmpty(dstPath)) return false;

        // The destination is truncated on open, so a failed copy can leave a partial file.
        using FileStream fs = new FileStream(srcPath, FileMode.Open, FileAccess.Read);
        using FileStream writer = new FileStream(dstPath, FileMode.Create, FileAccess.Write);

        byte[] buffer = new byte[2048];
        // The first read sits before the loop, so an empty source reads 0 bytes, skips the write
        // and leaves an empty destination.
        int bytesToRead = fs.Read(buffer, 0, buffer.Length);
        do
        {
            if (bytesToRead > 0)
            {
                writer.Write(buffer, 0, bytesToRead);
            }
            bytesToRead = fs.Read(buffer, 0, buffer.Length);
        }
        while (bytesToRead > 0);

        fs.Close();
        writer.Close();

        return true;
    }
}
