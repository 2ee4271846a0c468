/*
 * Draws a tunnel cross-section as one closed polyline, using arc radii, angles and centre taken
 * from the family config named in s. The outline is built as the right half and then mirrored
 * about x = 0. The shape is then rotated about Z, moved to (x, y, z), and every entry of s and d
 * is attached as extended data. If d is empty, it calls BuildTunnel on tempIds and draws nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MainFormWithIterface;
using Mrx.Plugin;
using static MainFormWithIterface.BuildTunnelExtension;

namespace DrawMethod_Tunnel
{
    public class DrawMethod_SD_BZ_EC_N___SD_BZ_EC_W_III : IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return (new[] { "SD_BZ_EC_N---SD_BZ_EC_W_III" }, Fun);
        }
        void Fun(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            if (d.Count == 0)
            {
                this.BuildTunnel(tempIds);
                return;
            }
            P config = this.config(s["族名"]);
            double O1x = config.d["O1x"], O1y = config.d["O1y"];
            double r1 = config.d["r1"], A1 = config.d["A1"] / 180 * Math.PI;
            double r2 = config.d["r2"], A2 = config.d["A2"] / 180 * Math.PI;
            double ecwA2 = config.d["ecwA2"] / 180 * Math.PI;
            // Offsetting by r1 − r2 along the A1/2 direction makes the r2 arc meet the r1 arc at
            // angle π/2 − A1/2. At that angle both give x = O1x + r1·sin(A1/2).
            double ox = Math.Sin(0.5 * A1) * (r1 - r2) + O1x, oy = Math.Cos(0.5 * A1) * (r1 - r2) + O1y;
            double ecwqh = config.d["ecwqh"], echd = config.d["echd"], step = config.d["step"];
            double x = d["x"], y = d["y"], z = d["z"], rota = d["北偏角"];
            List<Point> pts = new List<Point>(), shd = new List<Point>(), sqh = new List<Point>();
            // An angle increment of step / r2 spaces the points about step apart along the arc.
            for (double a = 0; a <= ecwA2; a += step / r2)
                shd.Add(new Point((echd + r2) * Math.Cos(a) + ox, 0, (echd + r2) * Math.Sin(a) + oy));
            for (double a = Math.PI / 2 - 0.5 * A1 - A2; a < Math.PI / 2 - 0.5 * A1; a += step / r2)
                sqh.Add(new Point(r2 * Math.Cos(a) + ox, 0, r2 * Math.Sin(a) + oy));
            for (double a = Math.PI / 2 - 0.5 * A1; a <= Math.PI / 2; a += step / r1)
            {
                shd.Add(new Point((r1 + echd) * Math.Cos(a) + O1x, 0, (r1 + echd) * Math.Sin(a) + O1y));
                sqh.Add(new Point(r1 * Math.Cos(a) + O1x, 0, r1 * Math.Sin(a) + O1y));
            }
            // The outline starts ecwqh below the first outer point.
            pts.Add(new Point(shd[0].x, shd[0].y, shd[0].z - ecwqh));
            pts.AddRange(shd);
            // Mirroring and then reversing carries the outer path from the right crown down the
            // left side.
            var shd1 = shd.Select(n => new Point(-n.x, n.y, n.z)).ToList();
            shd1.Reverse();
            pts.AddRange(shd1);
            pts.Add(new Point(shd1[shd1.Count - 1].x, shd1[shd1.Count - 1].y, shd1[shd1.Count - 1].z - ecwqh));
            shd1 = sqh.Select(n => new Point(-n.x, n.y, n.z)).ToList();
            pts.AddRange(shd1);
            // Reversing the inner right points returns the loop to its start before the polyline
            // is closed.
            sqh.Reverse(); pts.AddRange(sqh);
            ulong id = CCreateObject.CreatePline(ref pts.ToArray()[0], pts.Count, true);
            CCreateObject.ObjectTransform_Z(id, rota);
            CCreateObject.ObjectMove(id, new Point(), new Point(x, y, z));
            foreach (var v in s) Tools.AddXData(id, v.Key, v.Value);
            foreach (var v in d) Tools.AddXData(id, v.Key, v.Value + "");
            tempIds.Add(id); tempIds.Add(0);
        }
    }
}
