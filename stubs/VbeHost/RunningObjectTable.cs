// Stand-in for Windows' running object table, where a started Office program registers itself and
// Marshal.GetActiveObject("Excel.Application") finds it. Mono has no running object table
// (GetActiveObject throws NotImplementedException), so the host routes that call to the objects
// it registered here.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using HarmonyLib;

namespace VbeHost
{
    static class RunningObjectTable
    {
        private static readonly Dictionary<string, object> s_objects = new Dictionary<string, object>();
        private static bool s_bPatched = false;

        public static void Register(string progID, object obj)
        {
            s_objects[progID] = obj;
            if (s_bPatched) return;

            MethodInfo original = typeof(Marshal).GetMethod("GetActiveObject", new[] { typeof(string) });
            MethodInfo prefix = typeof(RunningObjectTable).GetMethod("GetActiveObjectPrefix", BindingFlags.Static | BindingFlags.NonPublic);
            new Harmony("VbeHost.RunningObjectTable").Patch(original, prefix: new HarmonyMethod(prefix));
            s_bPatched = true;
        }

        /// <summary>
        /// A registered program is returned; any other name goes on to the runtime's own lookup.
        /// </summary>
        private static bool GetActiveObjectPrefix(string progID, ref object __result)
        {
            object obj;
            if (progID != null && s_objects.TryGetValue(progID, out obj))
            {
                __result = obj;
                return false;
            }
            return true;
        }
    }
}
