// The masking that the data tables' LIntArr and LFloatArr rest on, and the protobuf round trip of
// a Dictionary<int, T> table as CDNMgr reads one.
using System.Collections.Generic;
using Xunit;

public class DrarolixToolsTests
{
    [Fact]
    public void IntMaskingRoundTripsAndReadsTheKeyAndRawZeroAsZero()
    {
        Assert.Equal(42, DrarolixTools.DesValue(DrarolixTools.EnValue(42)));
        Assert.Equal(-7, DrarolixTools.DesValue(DrarolixTools.EnValue(-7)));
        Assert.NotEqual(42, DrarolixTools.EnValue(42));
        Assert.Equal(0, DrarolixTools.DesValue(0));
        Assert.Equal(0, DrarolixTools.DesValue(DrarolixTools.EnValue(155096356)));
    }

    [Fact]
    public void FloatMaskingKeepsThreeDecimalsTruncatedAndReadsRawZeroAsZero()
    {
        Assert.Equal(1.234f, DrarolixTools.DesValue(DrarolixTools.EnValue(1.2345f)), 3);
        Assert.Equal(-2.5f, DrarolixTools.DesValue(DrarolixTools.EnValue(-2.5f)), 3);
        Assert.Equal(0f, DrarolixTools.DesValue(0f));
    }

    [Fact]
    public void MaskedArraysIgnoreOutOfRangeAccessAndRejectEmptyTokens()
    {
        LIntArr arr = new LIntArr("3;5;8");
        Assert.Equal(3, arr.Length);
        Assert.Equal(5, arr[1]);
        Assert.Equal(0, arr[3]);
        arr[7] = 9;
        arr[2] = 13;
        Assert.Equal(13, arr[2]);
        Assert.Equal(3, arr.Length);
        Assert.Throws<System.FormatException>(() => new LIntArr("1;"));
    }

    [Fact]
    public void TableSurvivesTheProtobufRoundTripStillMasked()
    {
        Dictionary<int, LIntArr> table = new Dictionary<int, LIntArr>
        {
            { 12001, new LIntArr("100;200") },
            { 12002, new LIntArr("-1") },
        };
        byte[] bytes = DrarolixTools.SerializeObject<Dictionary<int, LIntArr>>(table);
        Dictionary<int, LIntArr> back = DrarolixTools.DeserializeObject<Dictionary<int, LIntArr>>(bytes);

        Assert.Equal(2, back.Count);
        Assert.Equal(200, back[12001][1]);
        Assert.Equal(-1, back[12002][0]);
        Assert.Null(DrarolixTools.SerializeObject<Dictionary<int, LIntArr>>(null));
        Assert.Null(DrarolixTools.DeserializeObject<Dictionary<int, LIntArr>>(null));
    }
}
