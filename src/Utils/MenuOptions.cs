using System.Collections.Generic;

namespace ValneTec.Utils
{
    /// <summary>
    /// Per-item menu options: whether the user keeps the item visible (stored through RegEdit and
    /// cached here until Clear) and the lowest licence tier that shows it.
    /// </summary>
    public class MenuOptions
    {
        /// <summary>
        /// The code libraries come with every licence, the common builders from Basic, the rest
        /// from Pro. An item not listed needs no tier.
        /// </summary>
        private static readonly Dictionary<SH_MenuItem, Tiers> dicTier = new Dictionary<SH_MenuItem, Tiers>
        {
            { SH_MenuItem.Ifs, Tiers.MINI },
            { SH_MenuItem.ForsAndLoops, Tiers.MINI },
            { SH_MenuItem.MessageBoxes, Tiers.MINI },
            { SH_MenuItem.Text, Tiers.MINI },
            { SH_MenuItem.DateTime, Tiers.MINI },
            { SH_MenuItem.Files, Tiers.MINI },
            { SH_MenuItem.Fxs, Tiers.MINI },
            { SH_MenuItem.Events, Tiers.MINI },
            { SH_MenuItem.Arrays, Tiers.MINI },
            { SH_MenuItem.Tables, Tiers.MINI },
            { SH_MenuItem.ProcedureBuilder, Tiers.Basic },
            { SH_MenuItem.CopyAndPasteBuilder, Tiers.Basic },
            { SH_MenuItem.LoopsBuilder, Tiers.Basic },
            { SH_MenuItem.MessageBoxBuilder, Tiers.Basic },
            { SH_MenuItem.FormatBuilder, Tiers.Basic },
            { SH_MenuItem.ArrayBuilder, Tiers.Pro },
            { SH_MenuItem.FileBuilder, Tiers.Pro },
            { SH_MenuItem.ClassBuilder, Tiers.Pro },
            { SH_MenuItem.PropertyBuilder, Tiers.Pro },
            { SH_MenuItem.UserFormBuilder, Tiers.Pro },
            { SH_MenuItem.Export, Tiers.Pro },
            { SH_MenuItem.EmailSend, Tiers.Pro },
            { SH_MenuItem.EmailHandling, Tiers.Pro },
        };

        private Dictionary<SH_MenuItem, bool> dicVisible = new Dictionary<SH_MenuItem, bool>();

        public MenuOptions()
        {
        }

        public bool GetVisible(SH_MenuItem item)
        {
            bool bVisible;
            if (!dicVisible.TryGetValue(item, out bVisible))
            {
                bVisible = RegEdit.GetMenuVisible(item);
                dicVisible[item] = bVisible;
            }
            return bVisible;
        }

        public void SetVisible(SH_MenuItem item, bool bVisible)
        {
            RegEdit.SetMenuVisible(item, bVisible);
            dicVisible[item] = bVisible;
        }

        public Tiers GetTier(SH_MenuItem item)
        {
            Tiers tier;
            if (dicTier.TryGetValue(item, out tier)) return tier;
            return Tiers.Nothing;
        }

        public void Clear()
        {
            dicVisible.Clear();
        }
    }
}
