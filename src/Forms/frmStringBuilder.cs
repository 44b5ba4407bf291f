/*
 * Lets the user type a text template in which a bracketed name such as [s], or [n,"0.0"] with a
 * quoted format, stands for a variable declared in a chosen VBA procedure, and turns that template
 * into VBA string-concatenation code spliced into a preview of the procedure. The nested
 * CsStringBuilder splits the template into CsStringLine lines and each line into CsStringSpan
 * pieces, keeping character offsets so a caret position in the template box maps back to a piece.
 * Choosing a procedure reloads its body and its usable variables, registers them with the builder
 * and picks a default insertion line. Edits to the template, the new-variable option or the
 * insertion point lead to GenerateCode, which rebuilds the code and the preview and updates Code,
 * LineToInsert and ColToInsert. Closing only hides the form unless ForceClose is called, so one
 * instance keeps its state between ShowModeless calls, and the Connect given there serves all
 * editor access.
 */
using ValneTec.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.Forms {
    public partial class FrmStringBuilder : Form {
        public enum SpanType {
            String_Normal,
            String_Variable,
            Number_Variable
        }

        /// <summary>
        /// One piece of a template line; Start and End are character offsets into the whole
        /// template text, with End exclusive, so a caret exactly at End belongs to the following
        /// piece, not this one.
        /// </summary>
        public class CsStringSpan {
            public SpanType Type;
            public string Text;
            public string Format;
            public int Start;
            public int End;

            public CsStringSpan(string value, SpanType type, string format = "") {
                Text = value;
                Type = type;

                // Format is kept only for numeric pieces; other kinds leave it null, which
                // GetString never reads for them.
                if (type == SpanType.Number_Variable) {
                    Format = format;
                }
            }

            /// <summary>
            /// Renders the piece as a VBA expression: literal text through PutQuote, a string
            /// variable as its bare name, and a numeric variable as its name or, with a format,
            /// wrapped in Format; e.g. Text n with Format 0.0 gives "Format(n, " followed by
            /// PutQuote of 0.0 and a closing parenthesis.
            /// </summary>
            public string GetString() {
                switch (Type) {
                    case SpanType.String_Normal:
                        return Text.PutQuote();
                    case SpanType.String_Variable:
                        return Text;
                    case SpanType.Number_Variable:
                        if (Format == "") {
                            return Text;
                        }

                        return string.Format("Format({0}, {1})", Text, Format.PutQuote());
                    default:
                        return Text;
                }
            }
        }

        /// <summary>
        /// One template line with its pieces; Start and End locate the line within the whole text,
        /// and every piece offset builds on Start.
        /// </summary>
        public class CsStringLine {
            public string Text { get; set; }

            public List<CsStringSpan> Spans = new List<CsStringSpan>();
            public int Start;
            public int End;

            public CsStringLine(string line) {
                Text = line;
            }

            /// <summary>
            /// Joins the rendered pieces with " &amp; "; a line with no pieces, such as an empty
            /// one, gives "".
            /// </summary>
            public string GetString() {
                string str = "";
                foreach (var span in Spans) {
                    if (str != "") str += " & ";
                    str += span.GetString();
                }

                return str;
            }

            /// <summary>
            /// Rebuilds Spans from Text with the given variable lists; Start must already be set,
            /// since every piece offset is derived from it.
            /// </summary>
            public void SplitLineToSpans(List<string> StrVariables, List<string> NumVariables) {
                Spans.Clear();
                if (Text == "") return;

                SplitLineToSpans(Text, StrVariables, NumVariables, Start);
            }

            /// <summary>
            /// Finds the leftmost variable reference in value and splits around it. Three searches
            /// run: [name] over string variables, [name] over numeric variables, and [name," up to
            /// the first "] over numeric variables. Within a search a later variable replaces an
            /// earlier one only when strictly further left, and across searches a tie goes to the
            /// string match, then the plain numeric one. With no match, span is null and the whole
            /// value comes back as leftStr.
            /// </summary>
            private void GetFirstVariable(string value, List<string> StrVariables, List<string> NumVariables, int start, out CsStringSpan span, out string leftStr, out string rightStr, out int nextstart) {
                span = null;
                leftStr = "";
                rightStr = "";
                nextstart = 0;

                int n = value.Length;

                int m1 = n;
                int l1 = 0;
                int idx1 = -1;
                string str = "";
                string strvar = "";
                for (int i = 0; i < StrVariables.Count; i++) {
                    str = StrVariables[i];
                    strvar = "[" + str + "]";

                    int m = value.IndexOf(strvar);
                    if (m == -1) continue;
                    if (m < m1) {
                        m1 = m;
                        l1 = strvar.Length;    //[str]のため
                        idx1 = i;
                    }
                }

                int m2 = n;
                int l2 = 0;
                int idx2 = -1;

                string numvar = "";
                string num = "";
                for (int i = 0; i < NumVariables.Count; i++) {
                    num = NumVariables[i];
                    numvar = "[" + num + "]";

                    int m = value.IndexOf(numvar);
                    if (m == -1) continue;
                    if (m < m2) {
                        m2 = m;
                        l2 = numvar.Length;     //[num]のため
                        idx2 = i;
                    }
                }

                int m3 = n;
                int l3 = 0;
                int idx3 = -1;

                string numvar2 = "";
                string num2 = "";
                string strFormat2 = "";
                for (int i = 0; i < NumVariables.Count; i++) {
                    num2 = NumVariables[i];
                    numvar2 = "[" + num2 + ",\"";   //[num,"xxx"]

                    // Only the first occurrence of each prefix is tried; if no "] follows it, that
                    // variable gives no formatted match even if a later occurrence is complete.
                    int m = value.IndexOf(numvar2);
                    if (m == -1) continue;
                    if (m < m3) {
                        // The format is the text between the opening quote and the first quote
                        // directly followed by ]; e.g. in a[n,"0.0"]b the match starts at 1 and
                        // the closing quote is at 8, so the length is 8 - 1 + 2 = 9, covering
                        // [n,"0.0"], and the format is 0.0.
                        int pos1 = m + numvar2.Length;
                        for (int j = pos1; j < n; j++) {
                            string str2 = value.Substring(j, 1);
                            if (str2 == "\"") {
                                if (j < n - 1) {
                                    string str3 = value.Substring(j + 1, 1);
                                    if (str3 == "]") {
                                        m3 = m;
                                        l3 = j - m + 2;
                                        strFormat2 = value.Substring(pos1, j - pos1);
                                        idx3 = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if ((idx1 == -1) && (idx2 == -1) && (idx3 == -1)) {
                    span = null;
                    leftStr = value;
                    rightStr = "";
                    return;
                }

                SpanType t = SpanType.String_Variable;
                int j1 = n;
                int l = 0;
                string str1 = "";
                string strFormat = "";
                if (idx1 != -1) {
                    j1 = m1;
                    l = l1;
                    str1 = StrVariables[idx1];
                }

                if (idx2 != -1) {
                    if (m2 < j1) {
                        j1 = m2;
                        l = l2;
                        t = SpanType.Number_Variable;
                        str1 = NumVariables[idx2];
                        strFormat = "";
                    }
                }

                if (idx3 != -1) {
                    if (m3 < j1) {
                        j1 = m3;
                        l = l3;
                        t = SpanType.Number_Variable;
                        str1 = NumVariables[idx3];
                        strFormat = strFormat2;
                    }
                }

                // Offsets are shifted by start so they stay relative to the whole template;
                // nextstart is this piece's End, where the text in rightStr begins.
                span = new CsStringSpan(str1, t, strFormat) {
                    Start = start + j1,
                    End = start + j1 + l
                };

                leftStr = value.Substring(0, j1);
                rightStr = value.Substring(j1 + l);
                nextstart = span.End;
            }

            /// <summary>
            /// Appends the literal text before the first reference, then the variable piece, then
            /// recurses on the remainder at its own offset; e.g. "ab[s]c" at offset 0 yields "ab"
            /// (0 to 2), s (2 to 5) and "c" (5 to 6). Recursion depth grows with the number of
            /// references in the line.
            /// </summary>
            public void SplitLineToSpans(string value, List<string> StrVariables, List<string> NumVariables, int nStart) {
                CsStringSpan span;
                string leftStr;
                string rightStr;
                int nextstart;

                GetFirstVariable(value, StrVariables, NumVariables, nStart, out span, out leftStr, out rightStr, out nextstart);

                if (leftStr != "") {
                    CsStringSpan span2 = new CsStringSpan(leftStr, SpanType.String_Normal, "") {
                        Start = nStart,
                        End = nStart + leftStr.Length
                    };
                    Spans.Add(span2);
                }

                if (span != null) {
                    Spans.Add(span);
                }

                if (rightStr != "") {
                    SplitLineToSpans(rightStr, StrVariables, NumVariables, nextstart);
                }
            }
        }

        /// <summary>
        /// Holds the template text, the variables it may reference and the option of assigning the
        /// result to a new variable, and renders them as a preview expression or as insertable
        /// code.
        /// </summary>
        public class CsStringBuilder {
            private string _Text = "";
            public string Text {
                get {
                    return _Text;
                }

                // Setting Text is what re-splits lines and pieces, so variables must be registered
                // first; changing the variable lists afterwards does not refresh pieces already
                // built.
                set {
                    _Text = value;
                    SplitStringToLines();
                }
            }

            /// <summary>
            /// The two numeric lists are cleared and filled together so NumIsInteger stays aligned
            /// with NumVariables index for index.
            /// </summary>
            public void ClearVariables() {
                StrVariables.Clear();
                NumVariables.Clear();
                NumIsInteger.Clear();
            }

            public void AddStrVariable(string value) {
                StrVariables.Add(value);
            }

            public void AddNumVariable(string value, bool bIsInteger) {
                NumVariables.Add(value);
                NumIsInteger.Add(bIsInteger);
            }

            /// <summary>
            /// Returns the integer flag of the first numeric variable with exactly that name; a
            /// name not in the list counts as integer.
            /// </summary>
            public bool IsInteger(string value) {
                for (int i = 0; i < NumVariables.Count; i++) {
                    string str1 = NumVariables[i];
                    if (str1 == value) {
                        return NumIsInteger[i];
                    }
                }

                return true;
            }

            public List<string> StrVariables = new List<string>();
            public List<string> NumVariables = new List<string>();
            public List<bool> NumIsInteger = new List<bool>();
            public List<CsStringLine> Lines = new List<CsStringLine>();
            public bool IsNewVariable = false;
            public string NewVariableName = "";


            /// <summary>
            /// Each line's Start is the previous line's End plus 2, so for lines "ab" and "c" the
            /// ranges are 0 to 2 and 4 to 5. These line up with caret positions in a text box whose
            /// line breaks take two characters, which GetSpanByPos and the format editing rely on.
            /// </summary>
            public void SplitStringToLines() {
                string str = _Text;

                Lines.Clear();
                // An empty template leaves no lines, so GetString gives "" and GetCode gives at
                // most the Dim line.
                if (str == "") return;

                string[] strLines = str.GetLines();
                int pos = 0;
                foreach (string line in strLines) {
                    CsStringLine newLine = new CsStringLine(line) {
                        Start = pos,
                        End = pos + line.Length
                    };

                    newLine.SplitLineToSpans(StrVariables, NumVariables);

                    Lines.Add(newLine);

                    //Note: VBでは改行は2文字なので、2追加しないとだめ
                    pos = newLine.End + 2;
                }
            }

            /// <summary>
            /// Returns the first piece whose half-open range holds the offset; offsets on a line
            /// break or past the end give null.
            /// </summary>
            public CsStringSpan GetSpanByPos(int start) {
                foreach (CsStringLine line in Lines) {
                    foreach (var span in line.Spans) {
                        if ((start >= span.Start) && (start < span.End)) {
                            return span;
                        }
                    }
                }

                return null;
            }

            /// <summary>
            /// Builds the preview expression. Each line after the first is preceded by " &amp;
            /// vbNewLine &amp; _" and a line break, or by only "vbNewLine &amp; _" when the line
            /// before rendered empty, since there is then nothing to join with &amp;; e.g. lines
            /// "a", "" and "b" use the first form after "a" and the second after the empty line.
            /// </summary>
            public string GetString() {
                string str = "";

                int n = 0;
                string line_str = "";
                foreach (CsStringLine nLine in Lines) {
                    if (n > 0) {
                        if (line_str == "") {
                            str += "vbNewLine & _" + Environment.NewLine;
                        }
                        else {
                            str += " & vbNewLine & _" + Environment.NewLine;
                        }
                    }

                    line_str = nLine.GetString();
                    str += line_str;

                    n += 1;
                }

                return str;
            }

            /// <summary>
            /// Builds the code that GenerateCode inserts. With IsNewVariable set and a name given,
            /// a Dim line comes first and the first template line is assigned to that name;
            /// otherwise the lines form a bare expression. Every line except the last ends with the
            /// vbNewLine continuation, which for an empty line is all it holds.
            /// </summary>
            public string GetCode() {
                string str = "";

                if (IsNewVariable && (NewVariableName != "")) {
                    str = str.AddCode("Dim " + NewVariableName + " As String", 4, 1);
                }

                int n1 = 1;
                for (int i = 0; i < Lines.Count; i++) {
                    n1 = (i == Lines.Count - 1) ? 0 : 1;

                    var nLine = Lines[i];
                    string str2 = nLine.GetString();
                    if (i < Lines.Count - 1) {
                        if (str2 == "") {
                            str2 = "vbNewLine & _";
                        }
                        else {
                            str2 += " & vbNewLine & _";
                        }
                    }

                    if (i == 0) {
                        if (IsNewVariable && (NewVariableName != "")) {
                            str = str.AddCode(NewVariableName + " = " + str2, 4, n1);
                        }
                        else {
                            str = str.AddCode(str2, 1, n1);
                        }
                    }
                    else {
                        str = str.AddCode(str2, 8, n1);
                    }
                }

                return str;
            }
        }

        public CsStringBuilder builder = new CsStringBuilder();
        public List<bool> bLstIsNumeric = new List<bool>();
        /// <summary>
        /// Set only by ForceClose; while it is false, closing the form just hides it.
        /// </summary>
        private bool bForceClose = false;

        public FrmStringBuilder() {
            InitializeComponent();
        }

        private Connect connect = null;
        private CodePane pane;
        /// <summary>
        /// The last code built by GenerateCode; LineToInsert and ColToInsert record where that code
        /// was placed in the procedure preview.
        /// </summary>
        public string Code { get; set; }
        public int LineToInsert { get; set; }
        public int ColToInsert { get; set; }
        public string ProcToInsert { get; set; }
        /// <summary>
        /// Line and column picked by clicking the procedure text while chkLocation is checked; -1
        /// means none, and a picked line overrides nLineDefault.
        /// </summary>
        private int nLineMouse = -1;
        private int nColMouse = -1;
        /// <summary>
        /// Insertion line found when a procedure is chosen, or -1 if none; bIsEndLine tells whether
        /// that line is the End line itself.
        /// </summary>
        private int nLineDefault = -1;
        private bool bIsEndLine = false;

        /// <summary>
        /// connect and pane must be set before RefreshProc, which reaches the procedure list and
        /// caret through them and fills every control. Checked is set last; it raises
        /// CheckedChanged, and so rebuilds the code, only when the value actually changes.
        /// </summary>
        public void ShowModeless(Connect cnt, CodePane pane, bool bIsNewLine = false) {
            connect = cnt;
            this.pane = pane;

            RefreshProc();

            var procs = connect.GetListOfProcedure(pane);

            connect.RestoreFormLocation(this);

            IWin32Window hWnd = connect.GetMainWindowHandle();

            this.Show(hWnd);
            chkNewVariable.Checked = bIsNewLine;
        }

        /// <summary>
        /// Runs both from the combo and directly from RefreshProc. Reloads the chosen body, finds
        /// the default insertion line, reloads variables and regenerates the code.
        /// </summary>
        private void CbxProcedure_TextChanged(object sender, EventArgs e) {
            string procname = cbxProcedure.Text;
            ProcToInsert = procname;        //プロシージャ名を心当たりがいるとき用に保存しておく。

            //宣言部の変数を拾ってコンボボックスにつめる
            string strBody;
            int startLine, startCol;

            connect.GetProcedureByName(pane, procname, out strBody, out startLine, out startCol);
            string[] lines = strBody.GetLines();

            // A clicked location refers to the previous body, so it is dropped here.
            nLineDefault = -1;
            nLineMouse = -1;
            nColMouse = -1;

            //展開場所を決める
            for (int i = 0; i < lines.Count(); i++) {
                string line = lines[i];

                line = line.Trim();
                line = line.ToLower();

                //"End"を最後の行とみなし、その前の行を挿入場所とする
                bool bIsEndLine2 = ((line.Length > 3) && (line.Substring(0, 4) == "end "));
                if (bIsEndLine2) {
                    if (nLineDefault == -1) {
                        nLineDefault = i;
                        bIsEndLine = true;
                    }

                    break;
                }

                //空白の行にあたった場合、そこを挿入場所とする
                if (line == "") {
                    // Only the first blank of a run is kept and a non-blank line discards it. With
                    // no "end " line, a trailing blank run is still used; otherwise nLineDefault
                    // stays -1 and GenerateCode inserts nothing.
                    if (nLineDefault == -1) {
                        nLineDefault = i;
                        bIsEndLine = false;
                    }
                    continue;
                }
                else {
                    //空白でない行にあたった場合、nLineDefaultを再びnoneにする
                    if (nLineDefault != -1) {
                        nLineDefault = -1;
                        bIsEndLine = false;
                    }
                }
            }

            txtOrgProc.Text = strBody;
            txtOrgProc.CodeBeautify();

            // Variables are reloaded before the name check below, which compares against the
            // refreshed combo list.
            ExtractVariable(strBody);

            //自動で変数生成で生成されている変数名を取得する
            string setvar = txtNewVariable.Text.Trim();

            builder.NewVariableName = txtNewVariable.Text;
            // The typed name is kept unless it is blank or equals an existing variable, in which
            // case a fresh name such as str2 replaces it.
            if ((setvar == "") || (this.IsExistVariableName(setvar))) {
                txtNewVariable.Text = this.GetNewVariableName();
                builder.NewVariableName = txtNewVariable.Text;
            }

            GenerateCode();
        }

        /// <summary>
        /// プロシージャ名を再抽出する
        /// </summary>
        private void RefreshProc() {
            var procs = connect.GetListOfProcedure(pane);

            cbxProcedure.Items.Clear();
            cbxProcedure.Items.AddRange(procs.ToArray());

            txtNewVariable.Enabled = chkNewVariable.Checked;


            //カーソル位置からプロシージャ名を取得する
            int insLine, insCol;
            // Selects the procedure around the caret when there is one, otherwise the first listed
            // procedure.
            bool bIsInSubOrFunc = connect.IsInSuborFunc(pane, out insLine, out insCol);

            if (bIsInSubOrFunc) {
                string curProcName = connect.GetCurrentProcedure(pane);

                cbxProcedure.Text = curProcName;
            }
            else {
                // An empty procedure list has no first entry to select.
                if (cbxProcedure.Items.Count > 0) cbxProcedure.SelectedIndex = 0;
            }

            // Called explicitly because assigning the same text as before raises no TextChanged,
            // so the body, variables and preview would not reload; when the text did change, the
            // handler may run more than once.
            CbxProcedure_TextChanged(null, null);
        }

        /// <summary>
        /// Registers the body's declared variables that the template may use: string as string
        /// variables, integer and long as integer numerics, double, float and single as non-integer
        /// numerics, and untyped names ending in % as integer numerics. Types are compared
        /// lowercased, and any other type is left out.
        /// </summary>
        private void ExtractVariable(string strBody) {
            cbxVariable.Items.Clear();

            CsExtractVariable extractor = new CsExtractVariable();

            extractor.Extract(strBody, -1, null);
            List<CsVariable> vars = extractor.TopVariables;

            bLstIsNumeric.Clear();
            builder.ClearVariables();

            foreach (var item in vars) {
                string name = item.Name;
                string type = item.Type;

                type = type.ToLower();
                if (type == "string") {
                    cbxVariable.Items.Add(name);
                    builder.AddStrVariable(name);
                    bLstIsNumeric.Add(false);
                }
                else if ((type == "integer") || (type == "long") || (type == "long")) {
                    cbxVariable.Items.Add(name);
                    builder.AddNumVariable(name, true);
                    bLstIsNumeric.Add(true);
                }
                else if ((type == "double") || (type == "float") || (type == "single")) {
                    cbxVariable.Items.Add(name);
                    builder.AddNumVariable(name, false);
                    bLstIsNumeric.Add(true);
                }
                else if (type == "") {
                    //型が指定されていない場合、%がついているものは対象になる
                    if ((name.Length > 1) && ((name.Substring(name.Length - 1) == "%"))) {
                        name = name.Substring(0, name.Length - 1);
                        cbxVariable.Items.Add(name);
                        builder.AddNumVariable(name, true);
                        bLstIsNumeric.Add(true);
                    }
                }
            }

            if (cbxVariable.Items.Count > 0) {
                cbxVariable.SelectedIndex = 0;
                btnInsertVariable.Enabled = true;
            }
            else {
                btnInsertVariable.Enabled = false;
            }
        }

        /// <summary>
        /// Returns "str" if unused, otherwise the first of "str2", "str3" and so on that is not a
        /// combo name, so "str1" is never produced; e.g. with str and str2 taken it returns str3.
        /// The match is exact, so "Str" does not block "str".
        /// </summary>
        private string GetNewVariableName() {
            List<string> lstVariable = new List<string>();
            for (int i = 0; i < cbxVariable.Items.Count; i++) {
                lstVariable.Add(cbxVariable.Items[i].ToString());
            }

            string str = "str";
            int n = 1;

            while (true) {
                if (!lstVariable.Contains(str)) {
                    break;
                }

                n++;
                str = string.Format("str{0}", n);
            }

            return str;
        }

        /// <summary>
        /// Exact, case-sensitive comparison against the combo's variable names.
        /// </summary>
        private bool IsExistVariableName(string strVariable) {
            List<string> lstVariable = new List<string>();
            for (int i = 0; i < cbxVariable.Items.Count; i++) {
                lstVariable.Add(cbxVariable.Items[i].ToString());
            }

            return lstVariable.Contains(strVariable);
        }

        /// <summary>
        /// Also called directly from TxtOrgProc_MouseClick so the builder is synced even when
        /// Checked did not change. A blank name is filled with a generated one.
        /// </summary>
        private void ChkNewVariable_CheckedChanged(object sender, EventArgs e) {
            txtNewVariable.Enabled = chkNewVariable.Checked;
            builder.IsNewVariable = chkNewVariable.Checked;

            if (txtNewVariable.Text.Trim() == "") {
                txtNewVariable.Text = this.GetNewVariableName();
                builder.NewVariableName = txtNewVariable.Text;
            }

            GenerateCode();
        }

        /// <summary>
        /// Inserts "[name]" at the clamped caret, or "[name,format]" for a numeric variable when
        /// GetFormatString returns a non-empty format, which goes through PutQuote. Replacing the
        /// text raises TextChanged, which re-splits the template and regenerates the code.
        /// </summary>
        private void BtnInsertVariable_Click(object sender, EventArgs e) {
            string var = cbxVariable.Text;
            if (var.Trim() == "") return;
            int idx = cbxVariable.SelectedIndex;
            bool isDigit = builder.NumVariables.Contains(var);

            if (var == "") return;

            string str1 = txtStrings.Text;

            int n1 = txtStrings.SelectionStart;
            if (n1 < 0) n1 = 0;
            if (n1 > txtStrings.TextLength) n1 = txtStrings.TextLength;

            string str2 = str1.Substring(0, n1);
            string str3 = str1.Substring(n1);
            string str4 = str2 + "[" + var + "]" + str3;
            if (isDigit) {
                //数値の場合書式を入れるかどうかを確認する
                string strFormat = connect.GetFormatString(this, var, "", builder.IsInteger(var));
                if (strFormat != "") {
                    str4 = str2 + "[" + var + "," + StringUtils.PutQuote(strFormat) + "]" + str3;
                }
            }

            txtStrings.Text = str4;
        }

        private void BtnRefresh_Click(object sender, EventArgs e) {
            RefreshProc();
        }

        /// <summary>
        /// The builder text is reset on each change so pieces and offsets always match the box; the
        /// preview box shows GetString, while GenerateCode uses GetCode.
        /// </summary>
        private void TxtStrings_TextChanged(object sender, EventArgs e) {
            string text = txtStrings.Text;
            builder.Text = txtStrings.Text;

            txtPreview.Text = builder.GetString();

            this.GenerateCode();
        }

        private string GetCodeBuilt(string strStrings) {
            if (strStrings == "") return "";

            int pos = strStrings.Length;
            int idx = -1;
            string name = "";
            string bracketed = "";
            for (int i = 0; i < cbxVariable.Items.Count; i++) {
                name = cbxVariable.Items[i].ToString();
                bracketed = "[" + name + "]";

                int m = strStrings.IndexOf(bracketed);
                if (m == -1) continue;
                if (m < pos) {
                    pos = m;
                    idx = i;
                }
            }

            if (idx == -1) return strStrings.PutQuote();

            name = cbxVariable.Items[idx].ToString();
            int len = name.Length + 2;
            string left = strStrings.Substring(0, pos);
            string right = strStrings.Substring(pos + len);
            string result = name;
            if (left != "") result = left.PutQuote() + " & " + result;
            if (right != "") result = result + " & " + GetCodeBuilt(right);

            return result;
        }

        /// <summary>
        /// The typed name reaches the builder only while the new-variable option is checked.
        /// </summary>
        private void TxtNewVariable_TextChanged(object sender, EventArgs e) {
            if (chkNewVariable.Checked) {
                string var = txtNewVariable.Text.Trim();

                builder.NewVariableName = var;
            }
            GenerateCode();
        }

        /// <summary>
        /// Merges the built code into the procedure text to form the preview. The target line is
        /// the clicked line if any, otherwise nLineDefault; with the new-variable option on and a
        /// name given, the code lines go before the target line and ColToInsert is -1, otherwise
        /// they are spliced into that line at the clicked column, which defaults to 0.
        /// </summary>
        private void GenerateCode() {
            string generated = "";

            string newvar = txtNewVariable.Text.Trim();

            generated = builder.GetCode();
            Code = generated;

            string procBody = txtOrgProc.Text;

            string codeAdded = "";
            string[] codeLines = generated.GetLines();
            string[] oldProcLines = procBody.GetLines();

            int nLine = nLineDefault;
            bool bIsEndLine2 = bIsEndLine;

            if (nLineMouse != -1) {
                nLine = nLineMouse;
                bIsEndLine2 = false;
            }

            LineToInsert = nLine;

            for (int i = 0; i < oldProcLines.Count(); i++) {
                string org = oldProcLines[i];
                // If nLine is -1 or beyond the body, no line matches and the preview equals the
                // original text.
                if (i == nLine) {
                    //nLineに最初の行から挿入
                    if (chkNewVariable.Checked && (newvar != "")) {
                        //nLineの直前にcodeLinesを挿入してからnLineの行を追加する
                        ColToInsert = -1;
                        for (int j = 0; j < codeLines.Count(); j++) {
                            string ins = codeLines[j];
                            codeAdded = codeAdded.AddCode(ins, 1, 1);
                        }

                        codeAdded = codeAdded.AddCode(org, 1, 1);
                    }
                    else {
                        //指定された位置に挿入
                        if (nColMouse == -1) nColMouse = 0;
                        // ColToInsert takes the column before it is clamped to the line length;
                        // the changes to nColMouse here persist until chkLocation is cleared or
                        // another procedure is chosen.
                        ColToInsert = nColMouse;

                        if (nColMouse < 0) nColMouse = 0;
                        if (nColMouse > org.Length) nColMouse = org.Length;

                        // E.g. line "  x = 1" at column 2 with code lines "a" and "b" yields "  a"
                        // and "bx = 1"; a single code line takes both ends, giving "  ax = 1".
                        string left = org.Substring(0, nColMouse);
                        string right = org.Substring(nColMouse);

                        for (int j = 0; j < codeLines.Count(); j++) {
                            string ins = codeLines[j];

                            if (j == 0) {
                                ins = left + ins;
                            }

                            if (j == (codeLines.Count() - 1)) {
                                ins = ins + right;
                            }

                            codeAdded = codeAdded.AddCode(ins, 1, 1);
                        }
                    }
                }
                else {
                    //nLine以外の場合は、oldProcLinesをそのまま返す
                    codeAdded = codeAdded.AddCode(org, 1, 1);
                }
            }

            txtPreviewProc.Text = codeAdded;
            txtPreviewProc.CodeBeautify();
        }

        private void TxtOrgProc_MouseClick(object sender, MouseEventArgs e) {
            if (!chkLocation.Checked) return;

            string strAll = txtOrgProc.Text;

            int pos = txtOrgProc.SelectionStart;
            if (pos < 0) pos = 0;
            if (pos > txtOrgProc.TextLength) pos = txtOrgProc.TextLength;

            string before = txtOrgProc.Text.Substring(0, pos);

            string[] lines = before.GetLines();

            nLineMouse = lines.Count() - 1;
            nColMouse = lines[nLineMouse].Length;

            string[] allLines = strAll.GetLines();
            string strCurrent = allLines[nLineMouse].Trim();

            chkNewVariable.Checked = (strCurrent == "");
            // Called directly because setting Checked to its current value raises no event.
            this.ChkNewVariable_CheckedChanged(null, null);

            GenerateCode();
        }

        /// <summary>
        /// The flag is set first so FrmStringBuilder_FormClosing lets the close go through.
        /// </summary>
        public void ForceClose() {
            bForceClose = true;
            this.Close();
        }

        /// <summary>
        /// Without ForceClose, a close only hides the form and keeps its state for the next
        /// ShowModeless.
        /// </summary>
        private void FrmStringBuilder_FormClosing(object sender, FormClosingEventArgs e) {
            if (!bForceClose) {
                this.Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unchecking drops the clicked location so nLineDefault applies again.
        /// </summary>
        private void ChkLocation_CheckedChanged(object sender, EventArgs e) {
            if (!chkLocation.Checked) {
                nLineMouse = -1;
                nColMouse = -1;
            }
            GenerateCode();
        }

        /// <summary>
        /// Hides the form before handing the pane to connect.AddCodeFromStringBuilder; the form
        /// keeps its state.
        /// </summary>
        private void BtnAddCode_Click(object sender, EventArgs e) {
            this.Visible = false;
            connect.AddCodeFromStringBuilder(pane);
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            this.Visible = false;
        }

        private void TxtStrings_KeyPress(object sender, KeyPressEventArgs e) {
            string text = txtStrings.Text;
        }

        /// <summary>
        /// Enables format editing only when the caret, with nothing selected, sits inside a numeric
        /// piece; a caret right after "]" belongs to the following piece and disables it.
        /// </summary>
        private void TxtStrings_MouseClick(object sender, MouseEventArgs e) {
            int selStart = txtStrings.SelectionStart;
            int n2 = txtStrings.SelectionLength;

            if (n2 == 0) {
                var span = builder.GetSpanByPos(selStart);
                if (span != null) {
                    if (span.Type == SpanType.Number_Variable) {
                        btnEditFormat.Enabled = true;
                        return;
                    }
                }
            }

            btnEditFormat.Enabled = false;
        }

        /// <summary>
        /// Looks up the piece again at the current caret, which may have moved since the click. A
        /// non-empty format replaces the piece's range with "[name,format]", while an empty answer
        /// leaves the template unchanged; the new text raises TextChanged, which rebuilds pieces
        /// and offsets.
        /// </summary>
        private void BtnEditFormat_Click(object sender, EventArgs e) {
            int selStart = txtStrings.SelectionStart;
            var span = builder.GetSpanByPos(selStart);

            if (span != null) {
                if (span.Type == SpanType.Number_Variable) {
                    string var = span.Text;

                    string str5 = connect.GetFormatString(this, span.Text, span.Format, builder.IsInteger(var));
                    if (str5 != "") {
                        //[num, "yyyymmdd"]は削除する
                        if (var == "") return;
                        string str8 = this.txtStrings.Text;
                        string str9 = str8.Substring(0, span.Start);
                        string str10 = str8.Substring(span.End);
                        string str11 = str9 + "[" + var + "," + StringUtils.PutQuote(str5) + "]" + str10;

                        txtStrings.Text = str11;
                    }
                }
            }
        }

        /// <summary>
        /// The null-conditional call skips saving when the form moves before ShowModeless has set
        /// connect.
        /// </summary>
        private void FrmStringBuilder_Move(object sender, EventArgs e) {
            connect?.SaveFormLocation(this);
        }
    }
}
