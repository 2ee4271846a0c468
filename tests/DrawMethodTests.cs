/*
 * Each test calls the draw function through Fun with a family name and numbers, then reads the
 * drawing back from CCreateObject.Objects. The tests cover placing one outline, a family with no
 * settings, and empty numbers that loft the recorded ids.
 */
using DrawMethod_Tunnel;
using Mrx.Plugin;
using Xunit;

// One class, so that tests sharing the stand-in's objects never run at once.
public class DrawMethodTests
{
    const string Family = "SD_BZ_EC_N---SD_BZ_EC_W_III";
    static void Fun(List<ulong> tempIds, Dictionary<string, double> d, string family = Family) =>
        new DrawMethod_SD_BZ_EC_N___SD_BZ_EC_W_III().DrawMethod().Item2(new() { ["族名"] = family }, d, tempIds);
    static readonly Dictionary<string, double> Place = new() { ["x"] = 10, ["y"] = 20, ["z"] = 30, ["北偏角"] = 90 };

    [Fact]
    public void DrawsOutlineTurnedAndMovedToItsPlace()
    {
        var tempIds = new List<ulong>();
        Fun(tempIds, Place);
        ulong id = tempIds[0];
        // One call appends the outline's id followed by a 0.
        Assert.Equal(new[] { id, 0UL }, tempIds);
        var o = CCreateObject.Objects[id];
        // Turned by 90°, the outline lies in x = 10, mirrored across y = 20.
        Assert.All(o.Points, p => Assert.Equal(10, p.x, 9));
        Assert.All(o.Points, p => Assert.Contains(o.Points, q => Math.Abs(q.y + p.y - 40) + Math.Abs(q.z - p.z) < 1e-9));
        // With z = 30, 2.5·cos 50° ≈ 1.607 puts the second point near z = 29.89, and the next
        // check puts the first point 1.5 below it.
        Assert.Equal(31.5 - 2.5 * Math.Cos(Math.PI * 50 / 180), o.Points[1].z, 9);
        Assert.Equal(o.Points[0].y, o.Points[1].y, 9);
        Assert.Equal(1.5, o.Points[1].z - o.Points[0].z, 9);
        Assert.Equal(Family, o.XData["族名"]);
        Assert.Equal("90", o.XData["北偏角"]);
    }

    [Fact]
    public void FamilyWithoutSettingsFails() =>
        Assert.Throws<FileNotFoundException>(() => Fun(new(), Place, "none"));

    [Fact]
    public void EmptyNumbersLoftTheRecordedOutlines()
    {
        var tempIds = new List<ulong>();
        Fun(tempIds, Place);
        Fun(tempIds, Place);
        ulong[] recorded = tempIds.ToArray();
        Fun(tempIds, new());
        // The loft is the newest object, and its ids are the recorded list, zeros included.
        Assert.Equal(recorded, CCreateObject.Objects.Values.Last().Ids);
        Assert.Empty(tempIds);
    }
}
