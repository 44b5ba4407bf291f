// Stand-in for the .NET Framework's Windows Forms where Mono's differs, in two places of the DataGridView:
// - setting a cell of a row (row.Cells[i] = cell) inserts the cell before the old one instead of
//   replacing it, which shifts every later cell of the row by one column;
// - a cell set ReadOnly = false in a read-only column still can't be edited (editing checks the
//   column's ReadOnly too); the .NET Framework then makes the column editable and every other cell of
//   it read-only.
// The host routes the setter to Mono's own replace (RemoveAt, then Insert), and does what the .NET
// Framework does before a cell of a read-only column is set ReadOnly = false.
using System;
using System.Reflection;
using System.Windows.Forms;
using HarmonyLib;

namespace HostInterop
{
    public static class MonoWinForms
    {
        public static void Patch(Harmony harmony)
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            harmony.Patch(typeof(DataGridViewCellCollection).GetProperty("Item", new[] { typeof(int) }).GetSetMethod(),
                prefix: new HarmonyMethod(typeof(MonoWinForms).GetMethod("SetCellPrefix", BindingFlags.Static | BindingFlags.NonPublic)));
            harmony.Patch(typeof(DataGridViewCell).GetProperty("ReadOnly").GetSetMethod(),
                prefix: new HarmonyMethod(typeof(MonoWinForms).GetMethod("SetReadOnlyPrefix", BindingFlags.Static | BindingFlags.NonPublic)));
        }

        private static bool SetCellPrefix(DataGridViewCellCollection __instance, int index, DataGridViewCell value)
        {
            if (value == null) throw new ArgumentNullException("value");
            typeof(DataGridViewCellCollection).GetMethod("Replace", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(__instance, new object[] { index, value });
            return false;
        }

        private static void SetReadOnlyPrefix(DataGridViewCell __instance, bool value)
        {
            DataGridViewColumn column = __instance.OwningColumn;
            if (value || column == null || !column.ReadOnly || __instance.RowIndex < 0) return;
            column.ReadOnly = false;
            foreach (DataGridViewRow row in __instance.DataGridView.Rows)
                if (row.Index != __instance.RowIndex) row.Cells[column.Index].ReadOnly = true;
        }
    }
}
