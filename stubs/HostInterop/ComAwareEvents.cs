// Stand-in for the .NET Framework's ComAwareEventInfo (System.Runtime.InteropServices), which the add-in
// uses to detach its command-bar handlers before deleting the controls. Mono's throws
// NotImplementedException from every member, its constructor included. On the .NET Framework an object
// that isn't a COM object, as the host's command-bar controls here aren't, has its handler attached or
// detached through the ordinary event; the host routes Mono's to that.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using HarmonyLib;

namespace HostInterop
{
    public static class ComAwareEvents
    {
        private static readonly ConditionalWeakTable<ComAwareEventInfo, EventInfo> s_events = new ConditionalWeakTable<ComAwareEventInfo, EventInfo>();

        public static void Patch(Harmony harmony)
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            Type type = typeof(ComAwareEventInfo);
            harmony.Patch(type.GetConstructor(new[] { typeof(Type), typeof(string) }), prefix: Prefix("CtorPrefix"));
            harmony.Patch(type.GetMethod("AddEventHandler"), prefix: Prefix("AddPrefix"));
            harmony.Patch(type.GetMethod("RemoveEventHandler"), prefix: Prefix("RemovePrefix"));
        }

        private static HarmonyMethod Prefix(string name)
        {
            return new HarmonyMethod(typeof(ComAwareEvents).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic));
        }

        private static bool CtorPrefix(ComAwareEventInfo __instance, Type type, string eventName)
        {
            s_events.Add(__instance, type.GetEvent(eventName));
            return false;
        }

        private static bool AddPrefix(ComAwareEventInfo __instance, object target, Delegate handler)
        {
            s_events.GetValue(__instance, e => null).AddEventHandler(target, handler);
            return false;
        }

        private static bool RemovePrefix(ComAwareEventInfo __instance, object target, Delegate handler)
        {
            s_events.GetValue(__instance, e => null).RemoveEventHandler(target, handler);
            return false;
        }
    }
}
