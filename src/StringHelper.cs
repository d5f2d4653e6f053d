/*
 * Converts between strings and other forms: Unity rich-text colouring, comma-separated text to and
 * from Vector2, Vector3 and string lists, byte and bit formatting, Base64, an email pattern check,
 * dotted version comparison, MD5 hex digests and DES encryption to hex text. Vector parsing runs
 * each part through JsonHelper.GetJsonFloat, so numbers use '.' as the decimal mark in any locale,
 * matching the invariant text that GetStringFromVec3 writes. Most helpers return null, an empty
 * string or a zero vector for null or empty input instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using mj.modular;
using System.Security.Cryptography;
using UnityEngine;
using System.IO;

public class StringHelper
{
    /// <summary>
    /// Six-digit RGB hex codes without the '#', which FormatStrWithColor prepends.
    /// </summary>
    public const string redColorCode = "FF0000";
    public const string greenColorCode = "00FF00";
    public const string blueColorCode = "0000FF";
    public const string yellowColorCode = "FFFF00";
    public const string orangeColorCode = "FF8C00";

    /// <summary>
    /// 首字母小写
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string GetFirstCharToLower(string str)
    {
        // Only the first character changes, lowered with the current culture: "Hello" gives
        // "hello".
        if (string.IsNullOrEmpty(str))
            return str;

        char[] charArr = str.ToCharArray();
        charArr[0] = char.ToLower(charArr[0]);

        return new string(charArr);
    }

    /// <summary>
    /// 由Vector3换取字符串
    /// </summary>
    /// <param name="vec"></param>
    /// <returns></returns>
    public static string GetStringFromVec3(Vector3 vec)
    {
        // Invariant formatting keeps '.' as the decimal mark, so the commas stay the only
        // separators and GetVector3FromStr can read the text back.
        return String.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", vec.x, vec.y, vec.z);
    }

    /// <summary>
    /// 由字符串得到Vector3值
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static Vector3 GetVector3FromStr(string str)
    {
        if (string.IsNullOrEmpty(str))
            return Vector3.zero;

        string[] strArr = str.Split(',');

        return GetVector3FromStrArr(strArr);
    }

    /// <summary>
    /// 由字符串数组得到Vector3
    /// </summary>
    /// <param name="starArr"></param>
    /// <returns></returns>
    public static Vector3 GetVector3FromStrArr(string[] starArr)
    {
        // Parts past the third are ignored, and a part that is not a number throws FormatException
        // from the float conversion. Example: "1,2" splits into two parts, logs an error and
        // returns Vector3.zero.
        if (starArr.Length < 3)
        {
            Logger.LogError("GetVector3FromStrArr starArr is invalid!");
            return Vector3.zero;
        }

        float xValue = JsonHelper.GetJsonFloat(starArr[0]);
        float yValue = JsonHelper.GetJsonFloat(starArr[1]);
        float zValue = JsonHelper.GetJsonFloat(starArr[2]);

        return new Vector3(xValue, yValue, zValue);
    }

    /// <summary>
    /// 从字符串中得到Vector2值
    /// </summary>
    /// <param name="vec2Str"></param>
    /// <returns></returns>
    public static Vector2 GetVector2FromStr(string vec2Str)
    {
        if (string.IsNullOrEmpty(vec2Str))
            return Vector2.zero;

        string[] vList = vec2Str.Split(',');

        // Unlike the Vector3 path, too few parts return zero without logging anything.
        if (vList.Length < 2) 
        {
            return Vector2.zero;
        }

        return new Vector2(JsonHelper.GetJsonFloat(vList[0]), JsonHelper.GetJsonFloat(vList[1]));
    }

    /// <summary>
    /// 从逗号分割中得到信息数组
    /// </summary>
    /// <param name="temp"></param>
    /// <returns></returns>
    public static string[] GetInfoList(string temp)
    {
        // Empty fields are kept, so "a,,b" gives three items with an empty middle one; null or
        // empty input gives null, not an empty array.
        if (string.IsNullOrEmpty(temp))
            return null;

        return temp.Split(',');
    }

    public static List<string> GetInfoArrayList(string temp)
    {
        if (string.IsNullOrEmpty(temp))
            return null;

        string[] strArray = temp.Split(',');
        List<string> result = new List<string>();
        for (int i = 0; i < strArray.Length; i++)
        {
            result.Add(strArray[i]);
        }
        return result;
    }

    /// <summary>
    /// Inverse of GetInfoArrayList: ["a","b","c"] gives "a,b,c" with no trailing comma, and an
    /// empty list gives an empty string.
    /// </summary>
    public static string GetInfoString(List<string> temp)
    {
        if (temp == null)
            return String.Empty;
        string retString = string.Empty;
        for (int i = 0; i < temp.Count; i++)
        {
            if (i != (temp.Count - 1))
                retString += temp[i] + ",";
            else
                retString += temp[i];
        }
        return retString;
    }

    /// <summary>
    /// 按照特定的字符分隔字符串
    /// </summary>
    /// <param name="temp"></param>
    /// <param name="charSymbol"></param>
    /// <returns></returns>
    public static string[] GetInfoListBySymbol(string temp, char charSymbol)
    {
        if (string.IsNullOrEmpty(temp))
            return null;

        return temp.Split(charSymbol);
    }


    //逗号转为回车
    public static string LineFeedStr(string temp)
    {
        if (string.IsNullOrEmpty(temp))
            return null;

        // "a,b" becomes "a" and "b" on two lines; null or empty input gives null.
        return temp.Replace(",", "\n");
    }

    /// <summary>
    /// 字节流转int整数
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static int BytesToInt(byte[] data)
    {
        if (data == null || data.Length == 0)
        {
            return -1;
        }

        // Only the first four bytes are read; fewer than four throw.
        if (!BitConverter.IsLittleEndian)
        {
            ArrayList array = new ArrayList(data).GetRange(0, 4);
            array.Reverse();
            data = (byte[])array.ToArray(typeof(byte));
        }

        // The four bytes are read as little-endian on any host: {1,0,0,0} gives 1 and {0,1,0,0}
        // gives 256.
        return BitConverter.ToInt32(data, 0);
    }

    /// <summary>
    /// 整数转字节流
    /// </summary>
    /// <param name="size"></param>
    /// <returns></returns>
    public static byte[] IntToBytes(int size)
    {
        // Produces four bytes in the host's byte order.
        return BitConverter.GetBytes(size);
    }

    /// <summary>
    /// 字节流转字符串
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string BytesToBase64(byte[] data)
    {
        if (data == null || data.Length == 0)
        {
            return string.Empty;
        }

        return Convert.ToBase64String(data);
    }

    /// <summary>
    /// 由base64字符串转字节流
    /// </summary>
    /// <param name="base64Str"></param>
    /// <returns></returns>
    public static byte[] Base64ToBytes(string base64Str)
    {
        // Null or empty text gives null, while text that is not valid Base64 throws
        // FormatException.
        if (string.IsNullOrEmpty(base64Str))
        {
            return null;
        }

        return Convert.FromBase64String(base64Str);
    }

    /// <summary>
    /// 是不是满足Email格式
    /// </summary>
    /// <param name="email"></param>
    /// <returns></returns>
    public static bool IsEmailFormat(string email)
    {
        if (string.IsNullOrEmpty(email))
        {
            return false;
        }
        return Regex.IsMatch(email, "^([a-zA-Z0-9_\\.\\-])+\\@(([a-zA-Z0-9\\-])+\\.)+([a-zA-Z0-9]{2,5})+$");
    }

    /// <summary>
    /// 字节流转字符串
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static string BytesToHexString(byte[] bytes)
    {
        string hexStr = string.Empty;

        if (bytes != null && bytes.Length != 0)
        {
            foreach (byte data in bytes)
            {
                // Each byte becomes two upper-case hex digits followed by a space, the last one
                // included: {0x0A, 0xFF} gives "0A FF ".
                hexStr += String.Format("{0:X2} ", data);
            }
        }

        return hexStr;
    }

    /// <summary>
    /// 字节转2进制字符串
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string ByteToBinaryString(byte data)
    {
        string binaryStr = string.Empty;
        // Bits are emitted from index 0, the least significant, upward, so 0x06 gives "01100000"
        // and 0x01 gives "10000000".
        for (int idx = 0; idx < 8; idx++)
        {
            binaryStr += GetBitValue(data, idx);
        }

        return binaryStr;
    }

    /// <summary>
    /// 或取特定的位置的值
    /// </summary>
    /// <param name="data"></param>
    /// <param name="idx"></param>
    /// <returns></returns>
    public static int GetBitValue(byte data, int idx)
    {
        if (idx < 0 || idx > 7)
        {
            Logger.LogError(" GetBitValue idx is valid! ");
            return -1;
        }

        // Index 0 is the least significant bit: data 0x05 with idx 2 gives 1 and with idx 1 gives
        // 0; indexes outside 0..7 give -1.
        return ((data & (1 << idx)) > 0) ? 1 : 0;
    }

    //给文字加颜色
    public static string FormatStrWithColor(string str, string colorCode)
    {
        // Wraps text in a Unity rich-text tag: ("hi", redColorCode) gives
        // "<color=#FF0000>hi</color>".
        return string.Format("<color=#{0}>{1}</color>", colorCode, str);
    }

    /// <summary>
    /// 判定版本号大小
    /// </summary>
    /// <param name="curVersion"></param>
    /// <param name="latestVersion"></param>
    /// <returns></returns>
    public static bool IsNewVersion(string curVersion, string latestVersion)
    {
        // Returns true only when latestVersion is strictly newer; null, empty, equal or
        // differently segmented versions give false.
        if (string.IsNullOrEmpty(curVersion) || string.IsNullOrEmpty(latestVersion))
        {
            Logger.LogError("CompareVersion leftVersion / rightVersion  is null or empty");
            return false;

        }

        if (curVersion.Equals(latestVersion))
        {
            return false;
        }

        string[] curVersionArry = curVersion.Split('.');
        string[] newVersionArry = latestVersion.Split('.');

        if (curVersionArry.Length != newVersionArry.Length)
        {
            Logger.LogError("CompareVersion version string format is not same!");
            return false;
        }

        for (int i = 0; i < curVersionArry.Length; i++)
        {
            int curNum;
            int newNum;
            // Segments that both parse as integers compare numerically, so "1.2.9" against
            // "1.2.10" returns true, and "1.01" against "1.1" counts as equal.
            if (int.TryParse(curVersionArry[i], out curNum) && int.TryParse(newVersionArry[i], out newNum))
            {
                if (curNum == newNum)
                {
                    continue;
                }
                return curNum < newNum;
            }

            // If either segment is not an integer, the raw text is compared ordinally: "0a"
            // against "0b" compares negative, so the result is true.
            int compareResult = string.CompareOrdinal(curVersionArry[i], newVersionArry[i]);
            if (compareResult != 0)
            {
                return compareResult < 0;
            }
        }

        return false;
    }

    #region 对象加密
    /// <summary>  
    /// 计算MD5值  
    /// </summary>  
    /// <param name="input"></param>  
    /// <returns></returns>  
    public static string getMd5Hash(string input)
    {
        // Produces 32 lower-case hex characters, two for each byte of the 16-byte digest.
        MD5 md5Hash = MD5.Create();
        byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));
        StringBuilder sBuilder = new StringBuilder();

        for (int i = 0; i < data.Length; i++)
        {
            sBuilder.Append(data[i].ToString("x2"));
        }

        return sBuilder.ToString();
    }

    // Verify a hash against a string.  
    public static bool verifyMd5Hash(string input, string hash)
    {
        // Hash the input.  
        string hashOfInput = getMd5Hash(input);

        // Create a StringComparer an compare the hashes.  
        StringComparer comparer = StringComparer.OrdinalIgnoreCase;

        // Ignoring case lets an upper-case hex digest match the lower-case one that getMd5Hash
        // builds.
        if (0 == comparer.Compare(hashOfInput, hash))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    #endregion

    /// <summary>  
    /// 加密  
    /// </summary>  
    /// <param name="pToEncrypt"></param>  
    /// <param name="sKey"></param>  
    /// <returns></returns>  
    public static string DESEnCode(string pToEncrypt, string sKey)
    {
        // The ASCII bytes of sKey serve as both key and IV, and DES takes exactly eight bytes, so
        // sKey must be eight ASCII characters or the assignment throws. The cipher text comes back
        // as upper-case hex, two characters per byte, which is the form DESDeCode parses.
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        byte[] inputByteArray = Encoding.GetEncoding("UTF-8").GetBytes(pToEncrypt);
        des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
        des.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
        MemoryStream ms = new MemoryStream();
        CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
        cs.Write(inputByteArray, 0, inputByteArray.Length);
        cs.FlushFinalBlock();
        StringBuilder ret = new StringBuilder();
        foreach (byte b in ms.ToArray())
        {
            ret.AppendFormat("{0:X2}", b);
        }
        return ret.ToString();
    }

    /// <summary>  
    /// 解密  
    /// </summary>  
    /// <param name="pToDecrypt"></param>  
    /// <param name="sKey"></param>  
    /// <returns></returns>  
    public static string DESDeCode(string pToDecrypt, string sKey)
    {
        // Reverses the hex output of DESEnCode two characters at a time, and integer division
        // drops an odd final character. It needs the same eight-character key, and the recovered
        // bytes are read as UTF-8, matching the encoding used when encrypting.
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
        for (int x = 0; x < pToDecrypt.Length / 2; x++)
        {
            inputByteArray[x] = (byte)Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16);
        }
        des.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
        des.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
        MemoryStream ms = new MemoryStream();
        CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
        cs.Write(inputByteArray, 0, inputByteArray.Length);
        cs.FlushFinalBlock();
        return System.Text.Encoding.UTF8.GetString(ms.ToArray());
    }
}
