/*
 * Collects variable declarations from VBA code text, finds those whose names clash with
 * declarations already present, and deletes the clashing ones from the text.
 * CsExtractVariable.Extract sorts declarations into four lists: module-level, procedure
 * parameters, lines up to a given line, and lines after it. CompareVariable matches each of one
 * extractor's four lists against the second extractor's up-to-line list, comparing names without
 * regard to case, and files copies of the matches into a CompareVariables. CsRemoveSameVariables
 * then takes that result and the code text and removes each recorded declaration. Both extractions
 * must finish before comparing, and comparing before removal, because each step reads only the
 * lists the previous one filled.
 */
using System;
using System.Collections.Generic;

using PelneLia.Interop.VBAExtensibility;

namespace ValneTec.Utils
{
    /// <summary>
    /// One declared variable; Type stays "" when the declaration had no As clause, and the removal
    /// step relies on that to choose its pattern.
    /// </summary>
    class CsVariable
    {
        public string Name { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// Both values start as empty strings rather than null, so Equals calls on them do not
        /// fail.
        /// </summary>
        public CsVariable()
        {
            Name = "";
            Type = "";
        }

        public CsVariable(string name, string type)
        {
            Name = name;
            Type = type;
        }

        /// <summary>
        /// Used by CompareVariable so the result lists hold their own objects rather than sharing
        /// them with an extractor's lists.
        /// </summary>
        public CsVariable(CsVariable variable)
        {
            Name = variable.Name;
            Type = variable.Type;
        }
    } // End of class CsVariable

    /// <summary>
    /// Result buckets filled by CsExtractVariable.CompareVariable and read by
    /// CsRemoveSameVariables, which treats every bucket the same way.
    /// </summary>
    class CompareVariables
    {
        // Variables that are on the same positions
        private List<CsVariable> lstSameVariableOnGlobal;
        private List<CsVariable> lstSameVariablesOnProc;
        private List<CsVariable> lstSameVariablesOnTop;
        private List<CsVariable> lstSameVariablesOnBottom;

        // Variables that are the same, but the types are not the same
        private List<CsVariable> lstOnlySameNamedVariables;

        /// <summary>
        /// The getters hand out the live lists, so callers can change what the removal step will
        /// see.
        /// </summary>
        public List<CsVariable> SameVariablesOnGlobal
        {
            get { return lstSameVariableOnGlobal; }
        }

        public List<CsVariable> SameVariablesOnProc
        {
            get { return lstSameVariablesOnProc; }
        }

        public List<CsVariable> SameVariablesOnTop
        {
            get { return lstSameVariablesOnTop; }
        }

        public List<CsVariable> SameVariablesOnBottom
        {
            get { return lstSameVariablesOnBottom; }
        }

        public List<CsVariable> OnlySameNamedVariables
        {
            get { return lstOnlySameNamedVariables; }
        }

        /// <summary>
        /// Each matching pair counts once, so a name declared twice in one list and once in the
        /// other adds 2.
        /// </summary>
        public int CountOfSameVariables
        {
            get {
                return lstSameVariableOnGlobal.Count + lstSameVariablesOnProc.Count + lstSameVariablesOnTop.Count + lstSameVariablesOnBottom.Count + lstOnlySameNamedVariables.Count;
            }
        }

        /// <summary>
        /// Every list is created here, so the getters and CountOfSameVariables never see null.
        /// </summary>
        public CompareVariables()
        {
            this.lstSameVariableOnGlobal = new List<CsVariable>();
            this.lstSameVariablesOnProc = new List<CsVariable>();
            this.lstSameVariablesOnTop = new List<CsVariable>();
            this.lstSameVariablesOnBottom = new List<CsVariable>();
            this.lstOnlySameNamedVariables = new List<CsVariable>();
        }

        public void AddSameVariableOnGlobal(CsVariable variable)
        {
            lstSameVariableOnGlobal.Add(variable); 
        }

        public void AddSameVariableOnProc(CsVariable variable)
        {
            lstSameVariablesOnProc.Add(variable);
        }

        public void AddSameVariableOnTop(CsVariable variable)
        {
            lstSameVariablesOnTop.Add(variable);
        }

        public void AddSameVariableOnBottom(CsVariable variable)
        {
            lstSameVariablesOnBottom.Add(variable);
        }

        public void AddOnlySameNamedVariable(CsVariable variable)
        {
            lstOnlySameNamedVariables.Add(variable);
        }
    } // End of class CompareVariables

    class CsExtractVariable
    {
        /// <summary>
        /// Global is declarations above the first procedure in the pane, Procedure is a header's
        /// parameter list, Top is lines up to and including nCurLine, and Bottom is lines after it.
        /// </summary>
        private enum VarPos
        {
            Global, 
            Procedure, 
            Top, 
            Bottom
        }

        // List of variables existing on each position
        private List<CsVariable> lstGlobalVariable;
        private List<CsVariable> lstProcVariable;
        private List<CsVariable> lstTopVariable;
        private List<CsVariable> lstBottomVariable;

        public List<CsVariable> GlobalVariables 
        {
            get { return lstGlobalVariable; }
        }

        public List<CsVariable> ProcVariables 
        {
            get { return lstProcVariable; }
        }

        public List<CsVariable> TopVariables {
            get { return lstTopVariable; }
        }

        public List<CsVariable> BottomVariables
        {
            get { return lstBottomVariable; }
        }

        public CsExtractVariable()
        {
            this.lstGlobalVariable = new List<CsVariable>();
            this.lstProcVariable = new List<CsVariable>();
            this.lstTopVariable = new List<CsVariable>();
            this.lstBottomVariable = new List<CsVariable>();
        }

        /// <summary>
        /// nCurLine is a zero-based index into strCode's lines, and -1 puts every line in Top. The
        /// lists are never cleared, so a second call adds to the first. Any exception returns false
        /// and leaves the lists partly filled.
        /// </summary>
        public bool Extract(string strCode, int nCurLine = -1, CodePane pane = null)
        {
            try
            {
                if (pane != null)
                {
                    for (int r = 1; r <= pane.CodeModule.CountOfLines; r++)
                    {
                        string strLine = pane.CodeModule[r, 1];
                        // Break if a sub or func is faced
                        if (StringUtils.IsProcedureStart(strLine, out string procType))
                        {
                            // Stopping at the first procedure header keeps Global to the module's
                            // declaration section.
                            break;
                        }
                        else
                        {
                            ExtractVarsFromLine(strLine, VarPos.Global);
                        }
                    }
                }

                string[] lines = StringUtils.GetLines(strCode);
                int total = lines.Length;

                // With nCurLine set to total, the Bottom loop below has nothing to do.
                if (nCurLine == -1) nCurLine = total;

                for (int r = 0; r <= nCurLine && r < total; r++)
                {
                    string strLine = lines[r].Trim();
                    if (strLine == "") continue;
                    ExtractVarsFromLine(strLine);
                }
                for (int r = nCurLine + 1; r < total; r++)
                {
                    string strLine = lines[r].Trim();
                    if (strLine == "") continue;
                    ExtractVarsFromLine(strLine, VarPos.Bottom);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private void ExtractVarsFromLine(string strLine, VarPos pos = VarPos.Top)
        {
            if (strLine == "") return;
            // A leading apostrophe marks a VBA comment line.
            if (strLine.Substring(0, 1) == "'") return;

            string strCode = strLine.Trim();

            // Only Top lines are checked for headers, so parameters come only from headers at or
            // above nCurLine.
            if (pos == VarPos.Top && StringUtils.IsProcedureStart(strLine, out string procType))
            {
                // Process Start
                int nStart = strCode.IndexOf("(");
                // Keeps the text after the first "(" and then drops the last character. "Sub
                // Calc(ByVal n As Long, s)" becomes "ByVal n As Long, s".
                strCode = strCode.Substring(nStart + 1);
                strCode = strCode.Substring(0, strCode.Length - 1);
                // Empty parentheses give "", and returning here keeps SplitVariables from getting
                // empty input.
                if (strCode == "") return;
                ExtractVars(strCode, VarPos.Procedure);
            }
            else
            {
                // The lowercase copy is used only for keyword tests; names keep their original
                // case from strCode.
                string strTmp = strCode.ToLower();
                if (strTmp.StartsWith("dim ", StringComparison.Ordinal))
                {
                    // 4 is the length of "dim ".
                    strCode = strCode.Substring(4);
                    ExtractVars(strCode, pos);
                }
                else
                {
                    bool bPublic = strTmp.StartsWith("public ", StringComparison.Ordinal);
                    bool bPrivate = strTmp.StartsWith("private ", StringComparison.Ordinal);

                    if (bPublic || bPrivate) 
                    {
                        // Public or Private lines that declare procedures or properties are not
                        // variables.
                        if (strTmp.IndexOf(" sub ") != -1) return;
                        if (strTmp.IndexOf(" function ") != -1) return;
                        if (strTmp.IndexOf(" property ") != -1) return;
                        
                        // 7 and 8 are the lengths of "public " and "private ".
                        if (bPublic) strCode = strCode.Substring(7);
                        if (bPrivate) strCode = strCode.Substring(8);

                        ExtractVars(strCode, pos);
                    }
                }
            }
        }

        /// <summary>
        /// Splits only at commas outside parentheses, so "a(1, 2) As Long, b" gives "a(1, 2) As
        /// Long" and " b", untrimmed. Input must be non-empty, since Substring throws on an empty
        /// string, and Extract's catch turns that into false.
        /// </summary>
        private string[] SplitVariables(string strVars)
        {
            List<string> lstVariables = new List<string>();
            
            string strValue = "";
            int i = 0;
            int nLength = strVars.Length;
            int nDepth = 0;

            while (true)
            {
                string c = strVars.Substring(i, 1);

                if (c == "(")
                {
                    strValue += c;
                    nDepth++;
                }
                else if (c == ")")
                {
                    strValue += c;
                    nDepth--;
                }
                else if (nDepth == 0 && c == ",")
                {
                    lstVariables.Add(strValue);
                    strValue = "";
                }
                else
                {
                    strValue += c;
                }

                // The piece in progress is added at the last character, so a trailing comma leaves
                // an empty final entry.
                if (i == nLength - 1)
                {
                    lstVariables.Add(strValue);
                    break;
                }

                i++;
            }

            return lstVariables.ToArray();
        }

        private void ExtractVars(string strCode, VarPos pos)
        {
            string varName, typeName;

            string[] vars = SplitVariables(strCode);
            foreach (string var in vars)
            {
                string varDesc = var.Trim();
                // Spaces on both sides keep names that contain "as" from being split. In "base As
                // Long" the match is at index 4.
                int idx = varDesc.ToLower().IndexOf(" as ");
                // Get variable name and type name
                if (idx == -1) 
                {
                    varName = varDesc;
                    typeName = "";
                }
                else 
                {
                    varName = varDesc.Substring(0, idx);
                    varDesc = varDesc.Substring(idx);
                    // In the tail " As Long" this finds index 1, so the type becomes "Long".
                    idx = varDesc.ToLower().IndexOf("as ");
                    typeName = varDesc.Substring(idx + 3).Trim();
                }

                // Strips any run of leading modifiers, so "Optional ByVal n" becomes "n".
                varName = System.Text.RegularExpressions.Regex.Replace(varName, @"^(?:(?:Optional|ByVal|ByRef)\s+)+", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                CsVariable variable = new CsVariable(varName, typeName);

                // Record variable on the position
                if (pos == VarPos.Global)
                {
                    lstGlobalVariable.Add(variable);
                }
                else if (pos == VarPos.Procedure)
                {
                    lstProcVariable.Add(variable);
                } 
                else if (pos == VarPos.Top)
                {
                    lstTopVariable.Add(variable);
                } 
                else
                {
                    lstBottomVariable.Add(variable);
                }
            }
        }

        /// <summary>
        /// Every pair is checked, so a name that appears several times in either list is recorded
        /// once per pair. Only codeVariable's Top list is ever searched.
        /// </summary>
        public static CompareVariables CompareVariable(CsExtractVariable procVariable, CsExtractVariable codeVariable)
        {
            CompareVariables result = new CompareVariables();

            // Global to Top
            for (int i = 0; i < procVariable.lstGlobalVariable.Count; i++)
            {
                for (int j = 0; j < codeVariable.lstTopVariable.Count; j++)
                {
                    CsVariable procVar = procVariable.lstGlobalVariable[i];
                    CsVariable codeVar = codeVariable.lstTopVariable[j];
                    if (procVar.Name.Equals(codeVar.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        // Module-level matches go into the same bucket as parameter matches, and
                        // for both the type is not compared.
                        result.AddSameVariableOnProc(new CsVariable(codeVar));
                    }
                }
            }

            // Procedure Variable on Top
            for (int i = 0; i < procVariable.lstProcVariable.Count; i++)
            {
                for (int j = 0; j < codeVariable.lstTopVariable.Count; j++)
                {
                    CsVariable procVar = procVariable.lstProcVariable[i];
                    CsVariable codeVar = codeVariable.lstTopVariable[j];
                    if (procVar.Name.Equals(codeVar.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        result.AddSameVariableOnProc(new CsVariable(codeVar));
                    }
                }
            }

            // Top to Top
            for (int i = 0; i < procVariable.lstTopVariable.Count; i++)
            {
                for (int j = 0; j < codeVariable.lstTopVariable.Count; j++)
                {
                    CsVariable procVar = procVariable.lstTopVariable[i];
                    CsVariable codeVar = codeVariable.lstTopVariable[j];
                    if (procVar.Name.Equals(codeVar.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        // Types are compared without regard to case, and two declarations without
                        // types count as equal. "Dim i As Long" against "Dim I As long" goes to
                        // SameVariablesOnTop; against "Dim i" it goes to OnlySameNamedVariables.
                        if (procVar.Type.Equals(codeVar.Type, StringComparison.OrdinalIgnoreCase))
                        {
                            result.AddSameVariableOnTop(new CsVariable(codeVar));
                        } 
                        else
                        {
                            result.AddOnlySameNamedVariable(new CsVariable(codeVar));
                        }
                    }
                }
            }

            // Bottom to Top
            for (int i = 0; i < procVariable.lstBottomVariable.Count; i++)
            {
                for (int j = 0; j < codeVariable.lstTopVariable.Count; j++)
                {
                    CsVariable procVar = procVariable.lstBottomVariable[i];
                    CsVariable codeVar = codeVariable.lstTopVariable[j];
                    if (procVar.Name.Equals(codeVar.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        if (procVar.Type.Equals(codeVar.Type, StringComparison.OrdinalIgnoreCase))
                        {
                            result.AddSameVariableOnTop(new CsVariable(codeVar));
                        }
                        else
                        {
                            result.AddOnlySameNamedVariable(new CsVariable(codeVar));
                        }
                    }
                }
            }

            return result;
        }
    } // End of class CsExtractVariable

    /// <summary>
    /// Edits one code string in place using the declarations recorded in a CompareVariables.
    /// </summary>
    class CsRemoveSameVariables
    {
        private readonly CompareVariables compareVariables;
        /// <summary>
        /// Each removal pass overwrites this field, so calling RemoveSameVariables() again works on
        /// text that has already been reduced.
        /// </summary>
        private string strCode;

        public CsRemoveSameVariables(CompareVariables compareVariables, string strCode)
        {
            this.compareVariables = compareVariables;
            this.strCode = strCode;
        }

        /// <summary>
        /// Each bucket is removed in turn against the text the previous pass left, and the
        /// empty-Dim cleanup runs only after all five passes.
        /// </summary>
        public string RemoveSameVariables()
        {
            strCode = RemoveSameVariables(compareVariables.SameVariablesOnGlobal);
            strCode = RemoveSameVariables(compareVariables.SameVariablesOnProc);
            strCode = RemoveSameVariables(compareVariables.SameVariablesOnTop);
            strCode = RemoveSameVariables(compareVariables.SameVariablesOnBottom);
            strCode = RemoveSameVariables(compareVariables.OnlySameNamedVariables);
            strCode = StringUtils.RemoveEmptyDimLines(strCode);
            return strCode;
        }

        /// <summary>
        /// Tries ", name As type", then "name As type,", then the bare text, so a list entry loses
        /// its comma with it. The match ignores case and, for a name with a type, has no word boundaries, so the same text
        /// inside a longer name is removed as well.
        /// </summary>
        private string RemoveSameVariables(List<CsVariable> lstVariable)
        {
            for (int i = 0; i < lstVariable.Count; i++)
            {
                CsVariable variable = lstVariable[i];
                string strName = variable.Name;
                string strType = variable.Type;
                // Escaping makes characters such as parentheses in a name match literally. The
                // type is joined with exactly " As ", so only that spacing matches, with case
                // ignored.
                string strText = System.Text.RegularExpressions.Regex.Escape(strName + (strType == "" ? "" : " As " + strType));
                // A bare name would match anywhere in the code, so the lookbehind requires a Dim,
                // Public or Private earlier on the same line, followed by the name or by a
                // comma-separated list. The lookahead requires spaces or tabs and then a comma,
                // colon, apostrophe, line end or text end. For "Dim a, i: i = 1" and name "i", the
                // first pass removes ", i", leaving "Dim a: i = 1"; the second i is left alone
                // because "=" follows it.
                if (strType == "") strText = @"(?<=\b(?:Dim|Public|Private)\s+(?:[^\r\n]*,\s*)?)" + strText + @"(?=[ \t]*(?:[,:'\r\n]|\z))";

                strCode = System.Text.RegularExpressions.Regex.Replace(strCode, ", " + strText, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                strCode = System.Text.RegularExpressions.Regex.Replace(strCode, strText + ",", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                strCode = System.Text.RegularExpressions.Regex.Replace(strCode, strText, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            return strCode;
        }
    } // End of class CsRemoveSameVariables
} // End of namespace ValneTec.Utils
