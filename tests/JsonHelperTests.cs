/*
 * Tests JsonHelper: serializing and parsing back into dictionaries and lists, and getting null for
 * a root of the wrong kind or for text that is not JSON. It also tests the typed getters on parsed
 * values and what bare strings and null turn into.
 */
using System.Collections.Generic;
using Xunit;

public class JsonHelperTests
{
    [Fact]
    public void ObjectsRoundTripThroughJsonText()
    {
        string json = JsonHelper.Serialize(new Dictionary<string, object> { { "n", 1 }, { "list", new List<object> { "a", 2.5, true, null } } });
        Dictionary<string, object> dic = JsonHelper.DerializeAsDic(json);
        Assert.Equal(1L, dic["n"]);
        // The mixed list keeps its order and its types: 2.5 stays double, true stays bool and null
        // stays null.
        Assert.Equal(new List<object> { "a", 2.5, true, null }, dic["list"]);
        Assert.Equal(new List<object> { 1L, "b" }, JsonHelper.DerializeAsList("[1, \"b\"]"));
    }

    [Fact]
    public void WrongRootOrNotJsonGivesNull()
    {
        Assert.Null(JsonHelper.Serialize(null));
        Assert.Null(JsonHelper.DerializeAsDic(string.Empty));
        // An array root asked for as a dictionary gives null instead of throwing, and the same
        // holds for an object asked for as a list.
        Assert.Null(JsonHelper.DerializeAsDic("[1]"));
        Assert.Null(JsonHelper.DerializeAsList("{}"));
        Assert.Null(JsonHelper.DerializeAsList("not json"));
    }

    [Fact]
    public void ValuesComeOutOfParsedJson()
    {
        Dictionary<string, object> dic = JsonHelper.DerializeAsDic(
            "{\"i\":7,\"big\":9000000000,\"f\":2.5,\"b\":true,\"s\":\"x\",\"objs\":[\"a\",1]}");
        Assert.Equal(7, JsonHelper.GetJsonInt(dic["i"]));
        // 9000000000 is beyond int range, so it parses as long and is read back here as unsigned
        // long.
        Assert.Equal(9000000000UL, JsonHelper.GetJsonLong(dic["big"]));
        Assert.Equal(2.5f, JsonHelper.GetJsonFloat(dic["f"]));
        Assert.True(JsonHelper.GetJsonBoolean(dic["b"]));
        Assert.Equal("x", JsonHelper.GetJsonStr(dic["s"]));
        Assert.Equal(2, JsonHelper.GetJsonObjList(dic["objs"]).Count);
        // Items that are not strings give null in the string list, not their text, so the number 1
        // becomes null.
        Assert.Equal(new List<string> { "a", null }, JsonHelper.GetJsonObjStrList(dic["objs"]));
        Assert.Equal(new List<string> { "p", "q" }, JsonHelper.GetJsonStrList(new List<string> { "p", "q" }));
        Assert.Equal(new List<string> { "p", "q" }, JsonHelper.GetJsonStrArray(new[] { "p", "q" }));
        // 2.345 rounds up to 2.35 at two decimal places.
        Assert.Equal(2.35f, JsonHelper.RoundFixedTwo(2.345f));
    }

    [Fact]
    public void BareOrMissingValuesGiveOneItemOrEmpty()
    {
        // A bare string is wrapped in a one-item list.
        Assert.Equal(new List<string> { "x" }, JsonHelper.GetJsonStrList("x"));
        Assert.Equal(new List<string> { "x" }, JsonHelper.GetJsonObjStrList("x"));
        Assert.Equal(string.Empty, JsonHelper.GetJsonStr(null));
        // Null gives an empty string from GetJsonStr but null from the list getter.
        Assert.Null(JsonHelper.GetJsonObjList(null));
    }
}
