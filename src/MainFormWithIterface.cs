using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Mrx.Plugin;

namespace MainFormWithIterface
{
    /// <summary>The keys a draw method is registered under and their function.</summary>
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }
    public static class BuildTunnelExtension
    {
        public class P
        {
            public Dictionary<string, double> d;
        }
        /// <summary>The family's shape settings, from config/{family}.json beside this assembly.</summary>
        public static P config(this IDrawMethod method, string family)
        {
            string dir = Path.GetDirectoryName(typeof(P).Assembly.Location);
            string json = File.ReadAllText(Path.Combine(dir, "config", family + ".json"));
            return new P { d = JsonSerializer.Deserialize<Dictionary<string, double>>(json) };
        }
        /// <summary>Lofts the recorded outlines into the tunnel body and empties the record.</summary>
        public static void BuildTunnel(this IDrawMethod method, List<ulong> tempIds)
        {
            CCreateObject.CreateLoft(ref tempIds.ToArray()[0], tempIds.Count);
            tempIds.Clear();
        }
    }
}
