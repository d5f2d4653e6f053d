/*
 * Wraps MiniJSON and turns the loosely typed values of a parsed JSON tree into int, ulong, float,
 * bool, string or lists of strings. Serialize and the two Derialize methods log an error and
 * return null for null or empty input. The list helpers wrap a lone string into a one-item list,
 * so callers can treat one value and many the same way.
 */
using UnityEngine;
using System;
using mj.modular;
using System.Collections.Generic;
using System.Globalization;

public static class JsonHelper
{
    public static string Serialize(object obj)
    {
        if (obj == null)
        {
            Logger.LogError("JsonHelper Serialize, obj is null!");

            return null;
        }

        return MiniJSON.Json.Serialize(obj);
    }

    public static Dictionary<string, object> DerializeAsDic(string jsonStr)
    {
        if (string.IsNullOrEmpty(jsonStr))
        {
            Logger.LogError("JsonHelper DerializeAsDic, jsonStr is null or empty!");

            return null;
        }

        // The result is cast with as, so JSON that parses to an array or a scalar gives null
        // instead of throwing.
        return MiniJSON.Json.Deserialize(jsonStr) as Dictionary<string, object>;
    }

    public static List<object> DerializeAsList(string jsonStr)
    {
        if (string.IsNullOrEmpty(jsonStr))
        {
            Logger.LogError("JsonHelper DerializeAsList, jsonStr is null or empty!");

            return null;
        }

        return MiniJSON.Json.Deserialize(jsonStr) as List<object>;
    }

    /// <summary>
    /// Convert.ToInt32 rounds a double to the nearest integer with ties to even, so 2.5 gives 2 and
    /// 3.5 gives 4; null gives 0.
    /// </summary>
    public static int GetJsonInt(object intObj)
    {
        return Convert.ToInt32(intObj);
    }

    /// <summary>
    /// The target is unsigned, so a negative value throws OverflowException.
    /// </summary>
    public static ulong GetJsonLong(object longObj)
    {
        return Convert.ToUInt64(longObj);
    }

    /// <summary>
    /// Invariant culture makes a string such as "1.5" parse the same under every locale;
    /// StringHelper relies on this to read vector text.
    /// </summary>
    public static float GetJsonFloat(object floatObj)
    {
        return (float)Convert.ToDouble(floatObj, CultureInfo.InvariantCulture);
    }

    public static bool GetJsonBoolean(object boolObj)
    {
        return Convert.ToBoolean(boolObj);
    }

    /// <summary>
    /// Each element that is not a string becomes a null entry, and a single value that is neither
    /// list nor string gives a list holding one null.
    /// </summary>
    public static List<string> GetJsonObjStrList(object strListObj)
    {
        Logger.Log(strListObj.GetType());

        List<string> returnStrList = new List<string>();

        List<object> objList = strListObj as List<object>;
        if (objList == null)
        {
            returnStrList.Add(strListObj as string);
        }
        else
        {
            foreach (object obj in  objList)
            {
                returnStrList.Add(obj as string);
            }
        }

        return returnStrList;
    }

    /// <summary>
    /// A List&lt;object&gt; is not a List&lt;string&gt;, so it falls to the single-value branch and
    /// gives a list holding one null.
    /// </summary>
    public static List<string> GetJsonStrList(object strListObj)
    {
        List<string> returnStrList = new List<string>();
        
        List<string> objList = strListObj as List<string>;
        if (objList == null)
        {
            returnStrList.Add(strListObj as string);
        }
        else
        {
            foreach (string obj in objList)
            {
                returnStrList.Add(obj);
            }
        }

        return returnStrList;
    }

    public static List<string> GetJsonStrArray(object strListObj)
    {
        List<string> returnStrList = new List<string>();

        string[] objList = strListObj as string[];
        if (objList == null)
        {
            returnStrList.Add(strListObj as string);
        }
        else
        {
            foreach (string obj in objList)
            {
                returnStrList.Add(obj);
            }
        }

        return returnStrList;
    }

    /// <summary>
    /// Null gives an empty string, but a non-null value that is not a string gives null.
    /// </summary>
    public static string GetJsonStr(object jsonObj)
    {
        if (jsonObj == null)
        {
            return string.Empty;
        }

        return jsonObj as string;
    }

    public static List<object> GetJsonObjList(object jsonObj)
    {
        if (jsonObj == null)
        {
            return null;
        }

        return jsonObj as List<object>;
    }

    /// <summary>
    /// Halves round away from zero: 1.125f gives 1.13 and -1.125f gives -1.13.
    /// </summary>
    public static float RoundFixedTwo(float val)
    {
        return (float)Math.Round(val, 2,  MidpointRounding.AwayFromZero);
    }
}
