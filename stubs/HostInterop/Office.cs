// Stand-in for the host's object model: Office command bars (Microsoft.Office.Core), as interfaces
// like the real interop with in-memory classes behind them. A button's Execute() raises Click and
// then runs its built-in action; a combo box's Execute() raises Change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using PelneLia.Interop.Stdole;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlCustom = 0,
        msoControlButton = 1,
        msoControlEdit = 2,
        msoControlDropdown = 3,
        msoControlComboBox = 4,
        msoControlPopup = 10
    }

    public enum MsoBarPosition
    {
        msoBarLeft = 0,
        msoBarTop = 1,
        msoBarRight = 2,
        msoBarBottom = 3,
        msoBarFloating = 4,
        msoBarPopup = 5,
        msoBarMenuBar = 6
    }

    public enum MsoButtonStyle
    {
        msoButtonAutomatic = 0,
        msoButtonIcon = 1,
        msoButtonCaption = 2,
        msoButtonIconAndCaption = 3
    }

    public enum MsoButtonState
    {
        msoButtonDown = -1,
        msoButtonUp = 0,
        msoButtonMixed = 2
    }

    public enum MsoShapeType
    {
        msoAutoShape = 1,
        msoGroup = 6,
        msoFormControl = 8
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public delegate void _CommandBarComboBoxEvents_ChangeEventHandler(CommandBarComboBox Ctrl);

    public interface _CommandBarButtonEvents_Event
    {
        event _CommandBarButtonEvents_ClickEventHandler Click;
    }

    public interface _CommandBarComboBoxEvents_Event
    {
        event _CommandBarComboBoxEvents_ChangeEventHandler Change;
    }

    public interface CommandBars : IEnumerable
    {
        int Count { get; }
        CommandBar this[object Index] { get; }
        CommandBar Add([Optional] object Name, [Optional] object Position, [Optional] object MenuBar, [Optional] object Temporary);
    }

    public interface CommandBar
    {
        string Name { get; set; }
        int Index { get; }
        CommandBarControls Controls { get; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        MsoBarPosition Position { get; set; }
        int RowIndex { get; set; }
        int Left { get; set; }
        int Top { get; set; }
        object Parent { get; }
        void Delete();
    }

    public interface CommandBarControls : IEnumerable
    {
        int Count { get; }
        CommandBarControl this[object Index] { get; }
        CommandBarControl Add([Optional] object Type, [Optional] object Id, [Optional] object Parameter, [Optional] object Before, [Optional] object Temporary);
    }

    public interface CommandBarControl
    {
        string Caption { get; set; }
        string DescriptionText { get; set; }
        string TooltipText { get; set; }
        string Tag { get; set; }
        MsoControlType Type { get; }
        int Index { get; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool BeginGroup { get; set; }
        CommandBar Parent { get; }
        int Left { get; }
        int Top { get; }
        int Width { get; }
        int Height { get; }
        void Execute();
        void Delete([Optional] object Temporary);
    }

    public interface CommandBarButton : CommandBarControl, _CommandBarButtonEvents_Event
    {
        MsoButtonStyle Style { get; set; }
        int FaceId { get; set; }
        MsoButtonState State { get; set; }
        IPictureDisp Picture { get; set; }
        IPictureDisp Mask { get; set; }
    }

    public interface CommandBarPopup : CommandBarControl
    {
        CommandBar CommandBar { get; }
        CommandBarControls Controls { get; }
    }

    public interface CommandBarComboBox : CommandBarControl, _CommandBarComboBoxEvents_Event
    {
        string Text { get; set; }
        int ListIndex { get; set; }
        int ListCount { get; }
        string get_List(int Index);
        void set_List(int Index, string pbstrItem);
        void AddItem(string Text, [Optional] object Index);
        void Clear();
    }

    /// <summary>The command bars of the editor. Bars are found by 1-based index or by name.</summary>
    public class CommandBarsClass : CommandBars
    {
        internal readonly List<CommandBarClass> Bars = new List<CommandBarClass>();

        public CommandBarsClass(object parent) { Parent = parent; }

        public object Parent { get; }

        public int Count => Bars.Count;

        public CommandBar this[object Index]
        {
            get
            {
                if (Index is string name)
                    return Bars.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase))
                        ?? throw new ArgumentException("Invalid procedure call or argument");
                return Bars[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>A top bar goes on a new row below the other top bars. A bar name may be used once.</summary>
        public CommandBar Add([Optional] object Name, [Optional] object Position, [Optional] object MenuBar, [Optional] object Temporary)
        {
            string name = Name as string ?? "Custom " + (Bars.Count + 1);
            if (Bars.Any(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("Invalid procedure call or argument");
            var position = Position is MsoBarPosition p ? p : MsoBarPosition.msoBarFloating;
            var bar = new CommandBarClass(this, Parent, name, position);
            if (position == MsoBarPosition.msoBarTop)
                bar.RowIndex = Bars.Where(b => b.Position == MsoBarPosition.msoBarTop || b.Position == MsoBarPosition.msoBarMenuBar)
                    .Select(b => b.RowIndex).DefaultIfEmpty(0).Max() + 1;
            Bars.Add(bar);
            return bar;
        }

        public IEnumerator GetEnumerator() => Bars.ToList().GetEnumerator();
    }

    public class CommandBarClass : CommandBar
    {
        readonly CommandBarsClass owner;

        public CommandBarClass(CommandBarsClass owner, object parent, string name, MsoBarPosition position)
        {
            this.owner = owner;
            Parent = parent;
            Name = name;
            Position = position;
            Controls = new CommandBarControlsClass(this);
        }

        public string Name { get; set; }
        public int Index => owner == null ? 0 : owner.Bars.IndexOf(this) + 1;
        public CommandBarControls Controls { get; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; } = true;
        public MsoBarPosition Position { get; set; }
        public int RowIndex { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public object Parent { get; }

        public void Delete() => owner?.Bars.Remove(this);
    }

    /// <summary>Controls of a bar or popup: by 1-based index, or by caption (case and '&amp;' ignored).</summary>
    public class CommandBarControlsClass : CommandBarControls
    {
        internal readonly List<CommandBarControlClass> Items = new List<CommandBarControlClass>();

        public CommandBarControlsClass(CommandBarClass parent) { Parent = parent; }

        public CommandBarClass Parent { get; }

        public int Count => Items.Count;

        public CommandBarControl this[object Index]
        {
            get
            {
                if (Index is string caption)
                    return Items.FirstOrDefault(c => string.Equals(c.Caption.Replace("&", ""), caption.Replace("&", ""), StringComparison.OrdinalIgnoreCase))
                        ?? throw new ArgumentException("Invalid procedure call or argument");
                return Items[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>Before is the 1-based position the new control takes; without it the control goes last.</summary>
        public CommandBarControl Add([Optional] object Type, [Optional] object Id, [Optional] object Parameter, [Optional] object Before, [Optional] object Temporary)
        {
            // Id, Parameter and Temporary are ignored: every call makes a new blank control of the
            // given type. In Office, Id adds a copy of a built-in control, Parameter sets the
            // control's Parameter property, and Temporary makes the control go when the host
            // closes.
            var type = Type is MsoControlType t ? t : MsoControlType.msoControlButton;
            CommandBarControlClass control;
            if (type == MsoControlType.msoControlPopup) control = new CommandBarPopupClass();
            else if (type == MsoControlType.msoControlComboBox || type == MsoControlType.msoControlDropdown || type == MsoControlType.msoControlEdit)
                control = new CommandBarComboBoxClass(type);
            else control = new CommandBarButtonClass();
            control.Owner = this;
            int at = Before is int before && before >= 1 && before <= Items.Count ? before - 1 : Items.Count;
            Items.Insert(at, control);
            return control;
        }

        public IEnumerator GetEnumerator() => Items.ToList().GetEnumerator();
    }

    public abstract class CommandBarControlClass : CommandBarControl
    {
        internal CommandBarControlsClass Owner;

        protected CommandBarControlClass(MsoControlType type) { Type = type; }

        public string Caption { get; set; } = "";
        public string DescriptionText { get; set; } = "";
        public string TooltipText { get; set; } = "";
        public string Tag { get; set; } = "";
        public MsoControlType Type { get; }
        public int Index => Owner == null ? 0 : Owner.Items.IndexOf(this) + 1;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool BeginGroup { get; set; }
        public CommandBar Parent => Owner?.Parent;
        /// <summary>Screen position and size; the host program sets them where it shows the control.</summary>
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public virtual void Execute() { }

        public void Delete([Optional] object Temporary)
        {
            Owner?.Items.Remove(this);
            Owner = null;
        }
    }

    public class CommandBarButtonClass : CommandBarControlClass, CommandBarButton
    {
        public CommandBarButtonClass() : base(MsoControlType.msoControlButton) { }

        public MsoButtonStyle Style { get; set; }
        public int FaceId { get; set; }
        public MsoButtonState State { get; set; }
        public IPictureDisp Picture { get; set; }
        public IPictureDisp Mask { get; set; }

        /// <summary>What the editor itself does for its own (built-in) buttons, after Click.</summary>
        public Action BuiltInAction { get; set; }

        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public override void Execute()
        {
            bool cancelDefault = false;
            Click?.Invoke(this, ref cancelDefault);
            if (!cancelDefault) BuiltInAction?.Invoke();
        }
    }

    public class CommandBarPopupClass : CommandBarControlClass, CommandBarPopup
    {
        public CommandBarPopupClass() : base(MsoControlType.msoControlPopup)
        {
            CommandBar = new CommandBarClass(null, this, "", MsoBarPosition.msoBarPopup);
        }

        /// <summary>The popup's own bar: its controls' Parent, whose Parent is this popup.</summary>
        public CommandBar CommandBar { get; }
        public CommandBarControls Controls => CommandBar.Controls;
    }

    /// <summary>ListIndex is 1-based; 0 means no item is chosen.</summary>
    public class CommandBarComboBoxClass : CommandBarControlClass, CommandBarComboBox
    {
        readonly List<string> list = new List<string>();
        int listIndex;
        string text = "";

        public CommandBarComboBoxClass(MsoControlType type) : base(type) { }

        public event _CommandBarComboBoxEvents_ChangeEventHandler Change;

        public int ListCount => list.Count;

        public int ListIndex
        {
            get => listIndex;
            set
            {
                listIndex = value >= 1 && value <= list.Count ? value : 0;
                if (listIndex > 0) text = list[listIndex - 1];
            }
        }

        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                listIndex = list.IndexOf(text) + 1;
            }
        }

        public string get_List(int Index) => list[Index - 1];

        public void set_List(int Index, string pbstrItem) => list[Index - 1] = pbstrItem;

        public void AddItem(string Text, [Optional] object Index)
        {
            if (Index is int i && i >= 1 && i <= list.Count)
            {
                list.Insert(i - 1, Text);
                if (listIndex >= i) listIndex++;
            }
            else list.Add(Text);
        }

        public void Clear()
        {
            list.Clear();
            listIndex = 0;
            text = "";
        }

        /// <summary>Raises Change, as a choice made in the box does.</summary>
        public override void Execute() => Change?.Invoke(this);
    }
}
