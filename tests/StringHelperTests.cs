/*
 * Tests StringHelper. It covers vector text both ways, also under a German culture, and comma and
 * symbol lists. It also covers bytes to int, Base64, hex and bits, email checks, colour tags,
 * version comparison, MD5 and a DES round trip. Short or missing input is expected to give zero
 * vectors, null, empty strings or -1 rather than throw.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class StringHelperTests
{
    [Fact]
    public void VectorsGoToTextAndBack()
    {
        string text = StringHelper.GetStringFromVec3(new Vector3(1.5f, 2f, -3f));
        // Whole numbers print without decimals, and commas separate the parts.
        Assert.Equal("1.5,2,-3", text);
        Assert.Equal(new Vector3(1.5f, 2f, -3f), StringHelper.GetVector3FromStr(text));
        Assert.Equal(new Vector3(1f, 2f, 3f), StringHelper.GetVector3FromStrArr(new[] { "1", "2", "3" }));
        Assert.Equal(new Vector2(4f, 5.5f), StringHelper.GetVector2FromStr("4,5.5"));

        CultureInfo before = CultureInfo.CurrentCulture;
        // German culture uses a comma as its decimal separator, which would clash with the comma
        // between parts, so the same text must still come out and parse back.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(text, StringHelper.GetStringFromVec3(new Vector3(1.5f, 2f, -3f)));
            Assert.Equal(new Vector3(1.5f, 2f, -3f), StringHelper.GetVector3FromStr(text));
        }
        finally
        {
            // The culture is thread state, so it is restored for later tests.
            CultureInfo.CurrentCulture = before;
        }
    }

    [Fact]
    public void ShortOrEmptyVectorTextGivesZero()
    {
        Assert.Equal(Vector3.zero, StringHelper.GetVector3FromStr(string.Empty));
        // Two parts are too few for a Vector3, so zero comes back.
        Assert.Equal(Vector3.zero, StringHelper.GetVector3FromStrArr(new[] { "1", "2" }));
        Assert.Equal(Vector2.zero, StringHelper.GetVector2FromStr("1"));
    }

    [Fact]
    public void CommaAndSymbolListsSplitAndJoin()
    {
        Assert.Equal(new[] { "a", "b", "c" }, StringHelper.GetInfoList("a,b,c"));
        List<string> list = StringHelper.GetInfoArrayList("a,b,c");
        Assert.Equal(new List<string> { "a", "b", "c" }, list);
        Assert.Equal("a,b,c", StringHelper.GetInfoString(list));
        Assert.Equal(new[] { "a", "b" }, StringHelper.GetInfoListBySymbol("a|b", '|'));
        // Each comma becomes a newline.
        Assert.Equal("a\nb", StringHelper.LineFeedStr("a,b"));
        // Empty text gives null for the array form, while joining null gives an empty string.
        Assert.Null(StringHelper.GetInfoList(string.Empty));
        Assert.Equal(string.Empty, StringHelper.GetInfoString(null));
    }

    [Fact]
    public void FirstLetterGoesToLowerCase()
    {
        Assert.Equal("hello World", StringHelper.GetFirstCharToLower("Hello World"));
    }

    [Fact]
    public void BytesConvertToIntBase64HexAndBits()
    {
        Assert.Equal(123456, StringHelper.BytesToInt(StringHelper.IntToBytes(123456)));
        byte[] data = { 0x0A, 0xFF };
        Assert.Equal(data, StringHelper.Base64ToBytes(StringHelper.BytesToBase64(data)));
        // Each byte becomes two uppercase hex digits and a space, including a trailing space.
        Assert.Equal("0A FF ", StringHelper.BytesToHexString(data));
        // 6 is 00000110, yet the expected text is 01100000, so bits are written lowest first.
        Assert.Equal("01100000", StringHelper.ByteToBinaryString(6));
        // Bit 2 of 6 (binary 110) is 1, counting from the lowest bit as 0.
        Assert.Equal(1, StringHelper.GetBitValue(6, 2));
    }

    [Fact]
    public void MissingBytesAndBadBitIndexGiveMarkers()
    {
        Assert.Equal(-1, StringHelper.BytesToInt(null));
        Assert.Equal(string.Empty, StringHelper.BytesToBase64(new byte[0]));
        Assert.Null(StringHelper.Base64ToBytes(string.Empty));
        // Index 8 is past a byte's bits 0 to 7, so the result is -1.
        Assert.Equal(-1, StringHelper.GetBitValue(6, 8));
    }

    [Fact]
    public void EmailFormatIsChecked()
    {
        Assert.True(StringHelper.IsEmailFormat("player.one@mail.example.com"));
        // A domain without a dot fails the check.
        Assert.False(StringHelper.IsEmailFormat("player.one@mail"));
        Assert.False(StringHelper.IsEmailFormat(null));
    }

    [Fact]
    public void TextIsWrappedInColourTags()
    {
        Assert.Equal("<color=#FF0000>hi</color>", StringHelper.FormatStrWithColor("hi", StringHelper.redColorCode));
    }

    [Fact]
    public void NewerVersionIsFound()
    {
        Assert.True(StringHelper.IsNewVersion("1.9", "1.10"));
        Assert.False(StringHelper.IsNewVersion("1.10", "1.9"));
    }

    [Fact]
    public void VersionsThatCannotBeComparedPartByPartAreNotNewer()
    {
        Assert.False(StringHelper.IsNewVersion("1.0", "1.0"));
        // The part counts differ, so the versions are not compared part by part and the result is
        // false.
        Assert.False(StringHelper.IsNewVersion("1.2", "1.2.1"));
        Assert.False(StringHelper.IsNewVersion(null, "1.0"));
        // The second parts are not plain numbers, yet "0b" still ranks after "0a".
        Assert.True(StringHelper.IsNewVersion("1.0a", "1.0b"));
    }

    [Fact]
    public void Md5HashIsMadeAndVerified()
    {
        Assert.Equal("5d41402abc4b2a76b9719d911017c592", StringHelper.getMd5Hash("hello"));
        // The hash comes out in lowercase hex, and checking accepts uppercase, so case is ignored
        // when comparing.
        Assert.True(StringHelper.verifyMd5Hash("hello", "5D41402ABC4B2A76B9719D911017C592"));
        Assert.False(StringHelper.verifyMd5Hash("hellO", "5d41402abc4b2a76b9719d911017c592"));
    }

    [Fact]
    public void DesEncryptsAndDecrypts()
    {
        // Text with multi-byte characters checks that encoding survives encryption and decryption.
        string secret = StringHelper.DESEnCode("金币 100", "12345678");
        Assert.NotEqual("金币 100", secret);
        Assert.Equal("金币 100", StringHelper.DESDeCode(secret, "12345678"));
    }
}
