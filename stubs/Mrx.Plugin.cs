// Stand-in for the CAD host's plug-in API, not the host: it keeps what is drawn in memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mrx.Plugin
{
    public struct Point
    {
        public double x, y, z;
        public Point(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
    }
    public static class CCreateObject
    {
        // Everything drawn, by id from 1.
        public static readonly Dictionary<ulong, (Point[] Points, ulong[] Ids, Dictionary<string, string> XData)> Objects = new();
        static ulong Add(Point[] points, ulong[] ids)
        {
            ulong id = (ulong)Objects.Count + 1;
            Objects[id] = (points, ids, new());
            return id;
        }
        public static ulong CreatePline(ref Point first, int count, bool closed) =>
            Add(MemoryMarshal.CreateSpan(ref first, count).ToArray(), []);
        public static ulong CreateLoft(ref ulong first, int count) =>
            Add([], MemoryMarshal.CreateSpan(ref first, count).ToArray());
        /// <summary>Turns the object's points about the Z axis by angle degrees.</summary>
        public static void ObjectTransform_Z(ulong id, double angle)
        {
            double c = Math.Cos(angle / 180 * Math.PI), s = Math.Sin(angle / 180 * Math.PI);
            foreach (ref Point p in Objects[id].Points.AsSpan())
                (p.x, p.y) = (p.x * c - p.y * s, p.x * s + p.y * c);
        }
        public static void ObjectMove(ulong id, Point from, Point to)
        {
            foreach (ref Point p in Objects[id].Points.AsSpan())
                (p.x, p.y, p.z) = (p.x + to.x - from.x, p.y + to.y - from.y, p.z + to.z - from.z);
        }
    }
    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => CCreateObject.Objects[id].XData[key] = value;
    }
}
