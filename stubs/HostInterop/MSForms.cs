// Stand-in for the host's object model: the MSForms designer objects (Microsoft.Vbe.Interop.Forms)
// that a UserForm component's Designer hands out. Forms and controls are property bags: typed
// members where the code uses the interfaces, and any other property the code sets late-bound
// (through dynamic) is kept by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Vbe.Interop.Forms
{
    public interface IComm
    {
    }

    public interface Controls : IEnumerable
    {
        int Count { get; }
        object Item(object varg);
        Control Add(string bstrProgID, [Optional] object Name, [Optional] object Visible);
        void Clear();
    }

    public interface UserForm
    {
        Controls Controls { get; }
        Controls Selected { get; }
        void Copy();
        void Paste();
    }

    public interface Control
    {
        string Name { get; set; }
        object Parent { get; }
        short TabIndex { get; set; }
        float Left { get; set; }
        float Top { get; set; }
        bool InSelection { get; set; }
    }

    public interface Frame : Control
    {
        Controls Controls { get; }
        Controls Selected { get; }
    }

    public interface Label : Control { }
    public interface TextBox : Control { }
    public interface ComboBox : Control { }
    public interface ListBox : Control { }
    public interface CheckBox : Control { }
    public interface OptionButton : Control { }
    public interface ToggleButton : Control { }
    public interface CommandButton : Control { }
    public interface TabStrip : Control { }
    public interface MultiPage : Control { }
    public interface ScrollBar : Control { }
    public interface SpinButton : Control { }
    public interface Image : Control { }

    /// <summary>Properties by name (case ignored), read and written late-bound or by the indexer.</summary>
    public class PropertyBag : DynamicObject
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            get => values.TryGetValue(name, out var v) ? v : null;
            set => values[name] = value;
        }

        public bool Has(string name) => values.ContainsKey(name);

        public override bool TryGetMember(GetMemberBinder binder, out object result) => values.TryGetValue(binder.Name, out result);

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            values[binder.Name] = value;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames() => values.Keys;
    }

    /// <summary>A container's controls (a form or frame), with those nested in frames; or its selection.</summary>
    public class ControlsClass : Controls
    {
        readonly List<ControlClass> items = new List<ControlClass>();
        readonly bool selection;

        internal ControlsClass(object container, bool selection)
        {
            Container = container;
            this.selection = selection;
        }

        internal object Container { get; }
        internal List<ControlClass> Items => items;

        IEnumerable<ControlClass> All() => selection ? items : items.SelectMany(c => new[] { c }.Concat(c is FrameClass f ? f.ControlsList.All() : Enumerable.Empty<ControlClass>()));

        public int Count => All().Count();

        /// <summary>By 0-based index or by name.</summary>
        public object Item(object varg)
        {
            if (varg is string name)
                return All().FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ArgumentException("Could not find the specified object.");
            return All().ElementAt(Convert.ToInt32(varg));
        }

        /// <summary>Makes a control from its ProgID ("Forms.Label.1", ...), named Label1, Label2, ... unless named.</summary>
        public Control Add(string bstrProgID, [Optional] object Name, [Optional] object Visible)
        {
            string[] parts = (bstrProgID ?? "").Split('.');
            string type = parts.Length == 3 && parts[0] == "Forms" ? parts[1] : "";
            ControlClass control = ControlClass.Create(type) ?? throw new ArgumentException("Invalid class string: " + bstrProgID);
            UserFormClass form = Container as UserFormClass ?? ((FrameClass)Container).Form;
            // A name that is given is not checked against the form's other controls, so two
            // controls can end up with the same name; MSForms refuses a name that is already in
            // use on the form.
            string name = Name as string;
            if (string.IsNullOrEmpty(name))
            {
                int n = 1;
                while (form.ControlsList.All().Any(c => string.Equals(c.Name, type + n, StringComparison.OrdinalIgnoreCase))) n++;
                name = type + n;
            }
            control.Name = name;
            if (control.Has("Caption")) control["Caption"] = name;
            control["Visible"] = Visible is bool v ? v : true;
            control.Parent = Container;
            control.Form = form;
            control["TabIndex"] = (short)items.Count;
            items.Add(control);
            return control;
        }

        /// <summary>On a selection this unselects; on a container it removes every control.</summary>
        public void Clear()
        {
            if (selection) items.Clear();
            else
            {
                foreach (var c in All().ToList()) ((Control)c).InSelection = false;
                items.Clear();
            }
        }

        public IEnumerator GetEnumerator() => All().ToList().GetEnumerator();
    }

    /// <summary>The designer of a UserForm component.</summary>
    public class UserFormClass : PropertyBag, UserForm
    {
        static List<ControlClass> copied = new List<ControlClass>();

        public UserFormClass()
        {
            ControlsList = new ControlsClass(this, false);
            SelectedList = new ControlsClass(this, true);
            this["Font"] = new PropertyBag { ["Name"] = "Tahoma", ["Size"] = 8 };
        }

        internal ControlsClass ControlsList { get; }
        internal ControlsClass SelectedList { get; }

        public Controls Controls => ControlsList;
        public Controls Selected => SelectedList;

        /// <summary>
        /// Copies the selected controls; the clipboard gets an "MS Forms Bag" holding each control's
        /// name (a record 00 E5 01, the name's length at +5 and the name at +21).
        /// </summary>
        public void Copy()
        {
            // The list holds the controls themselves, not copies, and is static, so it is shared
            // by every form: Paste gives the property values the controls have when Paste runs,
            // and keeps working after they are removed. MSForms instead takes a snapshot onto the
            // clipboard at Copy.
            copied = SelectedList.Items.ToList();
            var bag = new MemoryStream();
            foreach (var c in copied)
            {
                byte[] name = Encoding.UTF8.GetBytes(c.Name);
                var record = new byte[21 + name.Length];
                record[1] = 0xE5;
                record[2] = 1;
                record[5] = (byte)name.Length;
                name.CopyTo(record, 21);
                bag.Write(record, 0, record.Length);
            }
            System.Windows.Forms.Clipboard.SetData("MS Forms Bag", bag);
        }

        /// <summary>Adds copies of the last copied controls, with their names and properties.</summary>
        public void Paste()
        {
            // Paste reads only the static list from the last Copy and never the clipboard, unlike
            // MSForms, which pastes whatever the clipboard holds.
            foreach (var source in copied)
            {
                // The copy is added under the source's own name, so pasting onto the same form
                // gives two controls with that name, since Add checks only names it makes up.
                var control = (ControlClass)ControlsList.Add("Forms." + source.TypeName + ".1", source.Name);
                foreach (string name in source.GetDynamicMemberNames().ToList())
                    if (name != "TabIndex") control[name] = source[name];
            }
        }
    }

    public class ControlClass : PropertyBag, Control
    {
        internal UserFormClass Form;

        internal string TypeName { get; private set; }

        internal static ControlClass Create(string type)
        {
            ControlClass c;
            switch (type)
            {
                case "Label": c = new LabelClass(); break;
                case "TextBox": c = new TextBoxClass(); c["DropButtonStyle"] = 1; c["Text"] = ""; c["Value"] = ""; break;
                case "ComboBox": c = new ComboBoxClass(); c["Text"] = ""; c["RowSource"] = ""; break;
                case "ListBox": c = new ListBoxClass(); c["RowSource"] = ""; c["MultiSelect"] = 0; break;
                case "CheckBox": c = new CheckBoxClass(); c["Value"] = false; break;
                case "OptionButton": c = new OptionButtonClass(); c["Value"] = false; break;
                case "ToggleButton": c = new ToggleButtonClass(); c["Value"] = false; break;
                case "Frame": c = new FrameClass(); break;
                case "CommandButton": c = new CommandButtonClass(); break;
                case "TabStrip": c = new TabStripClass(); break;
                case "MultiPage": c = new MultiPageClass(); break;
                case "ScrollBar": c = new ScrollBarClass(); break;
                case "SpinButton": c = new SpinButtonClass(); break;
                case "Image": c = new ImageClass(); break;
                default: return null;
            }
            c.TypeName = type;
            if (c is LabelClass || c is CheckBoxClass || c is OptionButtonClass || c is ToggleButtonClass || c is FrameClass || c is CommandButtonClass)
                c["Caption"] = "";
            c["Left"] = 0f;
            c["Top"] = 0f;
            c["Width"] = 72f;
            c["Height"] = 18f;
            c["Font"] = new PropertyBag { ["Name"] = "Tahoma", ["Size"] = 8 };
            return c;
        }

        public string Name
        {
            get => (string)this["Name"];
            set => this["Name"] = value;
        }

        /// <summary>The UserForm or Frame that holds the control.</summary>
        public object Parent { get; internal set; }

        /// <summary>
        /// As in MSForms, the control moves to that place in its container's tab order (at most the
        /// last) and its siblings are renumbered 0, 1, 2, ...
        /// </summary>
        short Control.TabIndex
        {
            get => Convert.ToInt16(this["TabIndex"]);
            set
            {
                if (value < 0) throw new ArgumentException("Invalid property value.");
                List<ControlClass> order = Siblings.Items.Where(c => c != this).OrderBy(c => Convert.ToInt16(c["TabIndex"])).ToList();
                order.Insert(Math.Min((int)value, order.Count), this);
                for (int i = 0; i < order.Count; i++) order[i]["TabIndex"] = (short)i;
            }
        }

        ControlsClass Siblings => Parent is FrameClass f ? f.ControlsList : Form.ControlsList;

        float Control.Left
        {
            get => Convert.ToSingle(this["Left"]);
            set => this["Left"] = value;
        }

        float Control.Top
        {
            get => Convert.ToSingle(this["Top"]);
            set => this["Top"] = value;
        }

        /// <summary>Adds the control to, or takes it from, its container's selection.</summary>
        bool Control.InSelection
        {
            get => Selection.Items.Contains(this);
            set
            {
                Selection.Items.Remove(this);
                if (value) Selection.Items.Add(this);
            }
        }

        ControlsClass Selection => Parent is FrameClass f ? f.SelectedList : Form.SelectedList;
    }

    public class LabelClass : ControlClass, Label { }
    public class TextBoxClass : ControlClass, TextBox { }
    public class ComboBoxClass : ControlClass, ComboBox { }
    public class ListBoxClass : ControlClass, ListBox { }
    public class CheckBoxClass : ControlClass, CheckBox { }
    public class OptionButtonClass : ControlClass, OptionButton { }
    public class ToggleButtonClass : ControlClass, ToggleButton { }
    public class CommandButtonClass : ControlClass, CommandButton { }
    public class TabStripClass : ControlClass, TabStrip { }
    public class MultiPageClass : ControlClass, MultiPage { }
    public class ScrollBarClass : ControlClass, ScrollBar { }
    public class SpinButtonClass : ControlClass, SpinButton { }
    public class ImageClass : ControlClass, Image { }

    public class FrameClass : ControlClass, Frame
    {
        public FrameClass()
        {
            ControlsList = new ControlsClass(this, false);
            SelectedList = new ControlsClass(this, true);
        }

        internal ControlsClass ControlsList { get; }
        internal ControlsClass SelectedList { get; }

        public Controls Controls => ControlsList;
        public Controls Selected => SelectedList;
    }
}
