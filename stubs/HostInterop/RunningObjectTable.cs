// Stand-in for Windows' running object table, where a started Office program registers itself and
// Marshal.GetActiveObject("Excel.Application") finds it, and for OLE's picture objects, which the
// add-in's buttons get through AxHost.GetIPictureDispFromPicture/GetPictureFromIPicture. Mono has
// neither (those calls throw NotImplementedException), so the host routes them here.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using HarmonyLib;
using PelneLia.Interop.Stdole;

namespace HostInterop
{
    public static class RunningObjectTable
    {
        private static readonly Dictionary<string, object> s_objects = new Dictionary<string, object>();
        private static bool s_bPatched = false;

        public static void Register(string progID, object obj)
        {
            s_objects[progID] = obj;
            if (s_bPatched) return;

            Harmony harmony = new Harmony("HostInterop.RunningObjectTable");
            harmony.Patch(typeof(Marshal).GetMethod("GetActiveObject", new[] { typeof(string) }), prefix: Prefix("GetActiveObjectPrefix"));
            harmony.Patch(typeof(AxHost).GetMethod("GetIPictureDispFromPicture", BindingFlags.Static | BindingFlags.NonPublic), prefix: Prefix("ToPictureDispPrefix"));
            harmony.Patch(typeof(AxHost).GetMethod("GetPictureFromIPicture", BindingFlags.Static | BindingFlags.NonPublic), prefix: Prefix("FromPictureDispPrefix"));
            MonoWinForms.Patch(harmony);
            ComAwareEvents.Patch(harmony);
            s_bPatched = true;
        }

        private static HarmonyMethod Prefix(string name)
        {
            return new HarmonyMethod(typeof(RunningObjectTable).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic));
        }

        private static bool ToPictureDispPrefix(Image __0, ref object __result)
        {
            __result = __0 == null ? null : new PictureDisp(__0);
            return false;
        }

        private static bool FromPictureDispPrefix(object __0, ref Image __result)
        {
            __result = (__0 as PictureDisp)?.Image;
            return false;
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
