// Plays the host: registers the draw method, calls it for each line of standard input
// (族名 [x y z 北偏角]), then prints what the CAD stand-in holds.
using DrawMethod_Tunnel;
using Mrx.Plugin;

var (keys, fun) = new DrawMethod_SD_BZ_EC_N___SD_BZ_EC_W_III().DrawMethod();
var registry = keys.ToDictionary(k => k, k => fun);
string[] names = { "x", "y", "z", "北偏角" };
var tempIds = new List<ulong>();
for (string line; (line = Console.ReadLine()) != null;)
{
    string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    registry[w[0]](new() { ["族名"] = w[0] }, w.Skip(1).Select((v, i) => (names[i], double.Parse(v))).ToDictionary(), tempIds);
}
foreach (var (id, o) in CCreateObject.Objects)
    Console.WriteLine($"#{id} {(o.Ids.Length > 0 ? "loft of " : "")}{string.Join(" ", o.Ids)}{string.Join(" ", o.XData)}\n"
        + string.Join(" ", o.Points.Select(p => $"({p.x:0.##}, {p.y:0.##}, {p.z:0.##})")));
