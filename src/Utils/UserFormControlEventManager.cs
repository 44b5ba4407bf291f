/*
 * Builds two lookup tables for MSForms controls: which events each control type raises, and the
 * VBA parameter list of each event procedure. InitEventMenuVisible fills a jagged array, indexed
 * by type then event, from named groups of events; InitEventParam fills an array indexed by event.
 * Both tables are indexed by the int value of the enums and sized from their member counts, so the
 * enum order is the table layout. Each Init call replaces its table with a newly built one.
 */
using System;

namespace ValneTec.Utils
{
    /// <summary>
    /// The MSForms control types and events of the Events menu: which events each type has, and
    /// the parameter list of each event procedure.
    /// </summary>
    public static class UserFormControlEventManager
    {
        /// <summary>
        /// Each member's int value is its row in ListEventVisible, so adding a type adds a row that
        /// stays all zero until SetVisible is called for it.
        /// </summary>
        public enum UserFormControlType
        {
            Label,
            TextBox,
            RefEdit,
            ComboBox,
            ListBox,
            CheckBox,
            OptionButton,
            ToggleButton,
            Frame,
            CommandButton,
            TabStrip,
            MultiPage,
            ScrollBar,
            SpinButton,
            Image,
            Other,
        }

        /// <summary>
        /// Each name is the VBA event name, so ToString() gives the procedure name suffix.
        /// </summary>
        public enum UserFormControlEvent
        {
            /// <summary>
            /// The order sets each event's column in ListEventVisible and its row in
            /// ListEventParam; inserting a member shifts every later index.
            /// </summary>
            AddControl,
            AfterUpdate,
            BeforeDragOver,
            BeforeDropOrPaste,
            BeforeUpdate,
            Change,
            Click,
            DblClick,
            DropButtonClick,
            Enter,
            Error,
            Exit,
            KeyDown,
            KeyPress,
            KeyUp,
            Layout,
            MouseDown,
            MouseMove,
            MouseUp,
            RemoveControl,
            Scroll,
            SpinDown,
            SpinUp,
            Zoom,
        }

        /// <summary>
        /// Row: (int)UserFormControlType; column: (int)UserFormControlEvent; 1 = the type has the
        /// event. Null until InitEventMenuVisible.
        /// </summary>
        public static int[][] ListEventVisible = null;

        /// <summary>
        /// Row: (int)UserFormControlEvent; the parameter list of its procedure. Null until
        /// InitEventParam.
        /// </summary>
        public static string[] ListEventParam = null;

        public static void InitEventMenuVisible()
        {
            // Groups of events shared by several control types; a type's row is the union of the
            // groups passed for it.
            UserFormControlEvent[] common = {
                UserFormControlEvent.BeforeDragOver, UserFormControlEvent.BeforeDropOrPaste, UserFormControlEvent.Error };
            // DblClick sits in the mouse group rather than the click group, so a type can have
            // DblClick without Click, as TextBox does.
            UserFormControlEvent[] mouse = {
                UserFormControlEvent.DblClick,
                UserFormControlEvent.MouseDown, UserFormControlEvent.MouseMove, UserFormControlEvent.MouseUp };
            UserFormControlEvent[] click = { UserFormControlEvent.Click };
            UserFormControlEvent[] change = { UserFormControlEvent.Change };
            UserFormControlEvent[] dropButton = { UserFormControlEvent.DropButtonClick };
            UserFormControlEvent[] focus = {
                UserFormControlEvent.Enter, UserFormControlEvent.Exit,
                UserFormControlEvent.KeyDown, UserFormControlEvent.KeyPress, UserFormControlEvent.KeyUp };
            // Change is in the update group, so every type given update also gets Change;
            // MultiPage and TabStrip, which have no update group, get it through the change group.
            UserFormControlEvent[] update = {
                UserFormControlEvent.AfterUpdate, UserFormControlEvent.BeforeUpdate, UserFormControlEvent.Change };
            UserFormControlEvent[] container = {
                UserFormControlEvent.AddControl, UserFormControlEvent.RemoveControl, UserFormControlEvent.Layout,
                UserFormControlEvent.Scroll, UserFormControlEvent.Zoom };

            // Every type gets a row with one column per event, and new int arrays start at 0, so
            // an event is off until a group sets it.
            int nTypes = Enum.GetValues(typeof(UserFormControlType)).Length;
            ListEventVisible = new int[nTypes][];
            for (int i = 0; i < nTypes; i++)
            {
                ListEventVisible[i] = new int[Enum.GetValues(typeof(UserFormControlEvent)).Length];
            }

            // Label and Image take the same groups, so they raise the same events.
            SetVisible(UserFormControlType.Label, common, click, mouse);
            SetVisible(UserFormControlType.Image, common, click, mouse);
            SetVisible(UserFormControlType.TextBox, common, mouse, focus, update, dropButton);
            SetVisible(UserFormControlType.RefEdit, common, click, mouse, focus, update, dropButton);
            SetVisible(UserFormControlType.ComboBox, common, click, mouse, focus, update, dropButton);
            SetVisible(UserFormControlType.ListBox, common, click, mouse, focus, update);
            SetVisible(UserFormControlType.CheckBox, common, click, mouse, focus, update);
            SetVisible(UserFormControlType.OptionButton, common, click, mouse, focus, update);
            SetVisible(UserFormControlType.ToggleButton, common, click, mouse, focus, update);
            // CommandButton has no update group, so it has neither Change nor the update events.
            SetVisible(UserFormControlType.CommandButton, common, click, mouse, focus);
            SetVisible(UserFormControlType.Frame, common, click, mouse, focus, container);
            SetVisible(UserFormControlType.MultiPage, common, click, mouse, focus, container, change);
            SetVisible(UserFormControlType.TabStrip, common, click, mouse, focus, change);
            // ScrollBar and SpinButton take no click or mouse group; their own events are passed
            // as one-off arrays, and Scroll also reaches Frame and MultiPage through the container
            // group.
            SetVisible(UserFormControlType.ScrollBar, common, focus, update, new[] { UserFormControlEvent.Scroll });
            SetVisible(UserFormControlType.SpinButton, common, focus, update, new[] { UserFormControlEvent.SpinDown, UserFormControlEvent.SpinUp });
            // Other keeps every flag at 0.
        }

        /// <summary>
        /// Needs ListEventVisible already allocated. Sets each event of each group to 1; an event
        /// in two groups is just set twice, and flags are never cleared, so a second call for a
        /// type only adds events.
        /// </summary>
        private static void SetVisible(UserFormControlType tp, params UserFormControlEvent[][] groups)
        {
            foreach (UserFormControlEvent[] group in groups)
            {
                foreach (UserFormControlEvent ev in group)
                {
                    ListEventVisible[(int)tp][(int)ev] = 1;
                }
            }
        }

        public static void InitEventParam()
        {
            // Parameter lists shared by several events.
            string strMouse = "ByVal Button As Integer, ByVal Shift As Integer, ByVal X As Single, ByVal Y As Single";
            string strKey = "ByVal KeyCode As MSForms.ReturnInteger, ByVal Shift As Integer";
            string strCancel = "ByVal Cancel As MSForms.ReturnBoolean";

            // Every entry starts empty, so events without parameters, such as Click or Change, get
            // an empty list rather than null.
            ListEventParam = new string[Enum.GetValues(typeof(UserFormControlEvent)).Length];
            for (int i = 0; i < ListEventParam.Length; i++)
            {
                ListEventParam[i] = "";
            }

            ListEventParam[(int)UserFormControlEvent.AddControl] = "ByVal Control As MSForms.Control";
            ListEventParam[(int)UserFormControlEvent.RemoveControl] = "ByVal Control As MSForms.Control";
            ListEventParam[(int)UserFormControlEvent.BeforeDragOver] = "ByVal Cancel As MSForms.ReturnBoolean, ByVal Data As MSForms.DataObject, ByVal X As Single, ByVal Y As Single, ByVal DragState As MSForms.fmDragState, ByVal Effect As MSForms.ReturnEffect, ByVal Shift As Integer";
            ListEventParam[(int)UserFormControlEvent.BeforeDropOrPaste] = "ByVal Cancel As MSForms.ReturnBoolean, ByVal Action As MSForms.fmAction, ByVal Data As MSForms.DataObject, ByVal X As Single, ByVal Y As Single, ByVal Effect As MSForms.ReturnEffect, ByVal Shift As Integer";
            // BeforeUpdate, DblClick and Exit all take only the Cancel argument.
            ListEventParam[(int)UserFormControlEvent.BeforeUpdate] = strCancel;
            ListEventParam[(int)UserFormControlEvent.DblClick] = strCancel;
            ListEventParam[(int)UserFormControlEvent.Exit] = strCancel;
            ListEventParam[(int)UserFormControlEvent.Error] = "ByVal Number As Integer, ByVal Description As MSForms.ReturnString, ByVal SCode As Long, ByVal Source As String, ByVal HelpFile As String, ByVal HelpContext As Long, ByVal CancelDisplay As MSForms.ReturnBoolean";
            ListEventParam[(int)UserFormControlEvent.KeyDown] = strKey;
            ListEventParam[(int)UserFormControlEvent.KeyUp] = strKey;
            ListEventParam[(int)UserFormControlEvent.KeyPress] = "ByVal KeyAscii As MSForms.ReturnInteger";
            ListEventParam[(int)UserFormControlEvent.MouseDown] = strMouse;
            ListEventParam[(int)UserFormControlEvent.MouseMove] = strMouse;
            ListEventParam[(int)UserFormControlEvent.MouseUp] = strMouse;
            ListEventParam[(int)UserFormControlEvent.Zoom] = "Percent As Integer";
        }
    }
}
