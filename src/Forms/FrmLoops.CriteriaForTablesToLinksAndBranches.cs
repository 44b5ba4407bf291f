/*
 * Builds VBA condition text from loop criteria and wraps generated action code in If blocks on the
 * shared strCode buffer. Five builders turn a LoopCriteria into one comparison against a fixed
 * operand: tbl.Name, n, MyArray(x), nm.Name or ar(i). GenerateCrtCode takes up to three such
 * condition strings and a delegate that appends each action's code, producing either an If/ElseIf
 * chain or one And-joined If, depending on two checkboxes. The IncludeAction overloads and
 * CheckActionIndex inspect the three action slots against the loop kind chosen in cbxLoops.
 * CheckDimension compares two cell addresses and records the result in the bIsOneDim and
 * bIsOneDimRow fields.
 */
#region ................ 引用名称空间 ................
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Resources;
using ValneTec.Utils;
using ValneTec.UserCtrl;
#endregion
namespace ValneTec.Forms
{
    /// <summary>
    /// 循环功能的代码生成窗体
    /// </summary>
    public partial class FrmLoops : Form, IMessageFilter
    {
        #region ................ 生成条件语句 ................

        
        /// <summary>
        /// 生成地址类的条件语句
        /// </summary>
        /// <param name="criteria">条件值结构</param>
        /// <param name="ns">当前缩进量</param>
        /// <returns>返回地址类的条件语句</returns>
        private string MakeCrtCodeForTable(LoopCriteria criteria, int ns)
        {
            // A disabled criterion yields an empty string; the switch has no default branch, so an
            // unlisted CmpIndex also returns "".
            if (!criteria.Enabled) return "";
            string strCrtCode = "";
            // The left operand is the literal text tbl.Name, so the emitted condition refers to
            // whatever variable of that name the surrounding generated code defines.
            string t = "tbl.Name";
            string v = criteria.CrtValue;
            // CmpIndex is cast straight to Enum_Comparison_Name, so the selected index must follow
            // that enum's numbering.
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:             //等于 如：tbl.Name = "料件编制表"
                    // The user value is always quoted here, so a numeric-looking name such as 123
                    // still compares as the string "123".
                    strCrtCode = t + " = " + StringUtils.PutQuote(v);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:       //不等于 如：tbl.Name <> "料件编制表"
                    strCrtCode = t + " <> " + StringUtils.PutQuote(v);
                    break;
                case Enum_Comparison_Name.BeginsWith:         //开始于 如：tbl.Name Like "料件编制表*"
                    // The wildcard is appended before quoting so it ends up inside the VBA string
                    // literal; e.g. v = "abc" gives tbl.Name Like "abc*".
                    strCrtCode = t + " Like " + StringUtils.PutQuote(v + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:   //不始于 如：Not tbl.Name Like "料件编制表*"
                    // VBA has no single negated Like operator, so Not is placed in front; Like
                    // binds tighter than Not, so this reads as Not (tbl.Name Like "abc*").
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote(v + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:           //结束于 如：tbl.Name Like "*编制表"
                    // A leading wildcard matches names that end with v; e.g. v = "表" gives
                    // tbl.Name Like "*表".
                    strCrtCode = t + " Like " + StringUtils.PutQuote("*" + v);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:     //不止于 如：Not tbl.Name Like "*编制表"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote("*" + v);
                    break;
                case Enum_Comparison_Name.Contains:           //包含 如：tbl.Name Like "*料件*"
                    // Wildcards on both sides give a substring test; v = "料件" becomes tbl.Name
                    // Like "*料件*".
                    strCrtCode = t + " Like " + StringUtils.PutQuote("*" + v + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:     //不含 如：Not tbl.Name Like "*料件*"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote("*" + v + "*");
                    break;
            }
            return strCrtCode;
        }
        
        /// <summary>
        /// 生成数值类的条件语句
        /// </summary>
        /// <param name="criteria">条件值结构</param>
        /// <param name="ns">当前缩进量</param>
        /// <returns>返回数值类的条件语句</returns>
        private string MakeCrtCodeForNumber(LoopCriteria criteria, int ns)
        {
            // Same disabled and unmatched-index rule as the name builders: both return "".
            if (!criteria.Enabled) return "";
            string strCrtCode = "";
            // The operand is the literal n, which the generated loop code is expected to define.
            string t = "n";
            // CrtValue is inserted without quotes, so it must already be a valid VBA numeric
            // expression; e.g. 10 with Large gives n > 10.
            string v = criteria.CrtValue;
            // This uses Enum_Comparison_Value, which also has text cases such as IsText and Like
            // matches; those have no branch here and return "".
            switch ((Enum_Comparison_Value)criteria.CmpIndex)
            {
                case Enum_Comparison_Value.Equals:              //等于 如：n = 1
                    strCrtCode = t + " = " + v;
                    break;
                case Enum_Comparison_Value.DoesNotEqual:        //不等于 如：n <> 1
                    strCrtCode = t + " <> " + v;
                    break;
                case Enum_Comparison_Value.Large:               //大于 如：n > 1
                    strCrtCode = t + " > " + v;
                    break;
                case Enum_Comparison_Value.LargeOrEqual:        //大于等于 如：n >= 1
                    strCrtCode = t + " >= " + v;
                    break;
                case Enum_Comparison_Value.Small:               //小于 如：n < 1
                    strCrtCode = t + " < " + v;
                    break;
                case Enum_Comparison_Value.SmallOrEqual:        //小于等于 如：n <= 1
                    strCrtCode = t + " <= " + v;
                    break;
            }
            return strCrtCode;
        }

        /// <summary>
        /// 生成数组类的条件语句
        /// </summary>
        /// <param name="criteria">条件值结构</param>
        /// <param name="ns">当前缩进量</param>
        /// <returns>返回数组类的条件语句</returns>
        private string MakeCrtCodeForArrayItem(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string strCrtCode = "";            
            // The element expression is the literal MyArray(x), so the generated code must use an
            // array and an index with exactly these names.
            string t = "MyArray(x)";
            string v = criteria.CrtValue;
            // The value is left bare when IsNumeric accepts it and quoted otherwise; e.g. 5 gives
            // MyArray(x) = 5, while abc gives MyArray(x) = "abc".
            string nv = IsNumeric(v) ? v : StringUtils.PutQuote(v);
            switch ((Enum_Comparison_Value)criteria.CmpIndex)
            {
                case Enum_Comparison_Value.Equals:              //等于 如：MyArray(x) = 1
                    strCrtCode = t + " = " + nv;
                    break;
                case Enum_Comparison_Value.DoesNotEqual:        //不等于 如：MyArray(x) <> 1
                    strCrtCode = t + " <> " + nv;
                    break;
                case Enum_Comparison_Value.Large:               //大于 如：MyArray(x) > 1
                    strCrtCode = t + " > " + nv;
                    break;
                case Enum_Comparison_Value.LargeOrEqual:        //大于等于 如：MyArray(x) >= 1
                    strCrtCode = t + " >= " + nv;
                    break;
                case Enum_Comparison_Value.Small:               //小于 如：MyArray(x) < 1
                    strCrtCode = t + " < " + nv;
                    break;
                case Enum_Comparison_Value.SmallOrEqual:        //小于等于 如：MyArray(x) <= 1
                    strCrtCode = t + " <= " + nv;
                    break;
                case Enum_Comparison_Value.IsText:              //是文本 如：IsText(MyArray(x))
                    // IsText ignores CrtValue entirely and calls the worksheet function on the
                    // current element.
                    strCrtCode = "WorksheetFunction.IsText(" + t + ")";
                    break;
                case Enum_Comparison_Value.BeginsWith:          //开始于 如：MyArray(x) Like "料件编制表*"
                    // The Like cases use the raw v, not nv, so a numeric value is still quoted as
                    // a pattern; v = 12 gives MyArray(x) Like "12*".
                    strCrtCode = t + " Like " + StringUtils.PutQuote(v + "*");
                    break;
                case Enum_Comparison_Value.DoesNotBeginWith:   //不始于 如：Not MyArray(x) Like "料件编制表*"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote(v + "*");
                    break;
                case Enum_Comparison_Value.EndsWith:           //结束于 如：MyArray(x) Like "*编制表"
                    strCrtCode = t + " Like " + StringUtils.PutQuote("*" + v);
                    break;
                case Enum_Comparison_Value.DoesNotEndWith:     //不止于 如：Not MyArray(x) Like "*编制表"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote("*" + v);
                    break;
                case Enum_Comparison_Value.Contains:           //包含 如：MyArray(x) Like "*料件*"
                    strCrtCode = t + " Like " + StringUtils.PutQuote("*" + v + "*");
                    break;
                case Enum_Comparison_Value.DoesNotContain:     //不含 如：Not MyArray(x) Like "*料件*"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote("*" + v + "*");
                    break;
            }
            return strCrtCode;
        }

        /// <summary>
        /// 生成已命名范围的条件语句
        /// </summary>
        /// <param name="criteria">条件值结构</param>
        /// <param name="ns">当前缩进量</param>
        /// <returns>返回已命名范围类的条件语句</returns>
        private string MakeCrtCodeForNamedRange(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string strCrtCode = "";
            // Same pattern set as the table builder, but the operand is the literal nm.Name.
            string t = "nm.Name";
            string v = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:             //等于 如：nm.Name = "料件编制表"
                    strCrtCode = t + " = " + StringUtils.PutQuote(v);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:       //不等于 如：nm.Name <> "料件编制表"
                    strCrtCode = t + " <> " + StringUtils.PutQuote(v);
                    break;
                case Enum_Comparison_Name.BeginsWith:         //开始于 如：nm.Name Like "料件编制表*"
                    strCrtCode = t + " Like " + StringUtils.PutQuote(v + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:   //不始于 如：Not nm.Name Like "料件编制表*"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote(v + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:           //结束于 如：nm.Name Like "*编制表"
                    strCrtCode = t + " Like " + StringUtils.PutQuote("*" + v);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:     //不止于 如：Not nm.Name Like "*编制表"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote("*" + v);
                    break;
                case Enum_Comparison_Name.Contains:           //包含 如：nm.Name Like "*料件*"
                    strCrtCode = t + " Like " + StringUtils.PutQuote("*" + v + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:     //不含 如：Not nm.Name Like "*料件*"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote("*" + v + "*");
                    break;
            }
            return strCrtCode;
        }

        /// <summary>
        /// 生成外部引用类的条件语句
        /// </summary>
        /// <param name="criteria">条件值结构</param>
        /// <param name="ns">当前缩进量</param>
        /// <returns>返回外部引用类的条件语句</returns>
        private string MakeCrtCodeForExternalLink(LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string strCrtCode = "";
            // The operand ar(i) is an array element indexed by i, and the value is always compared
            // as a quoted string.
            string t = "ar(i)";
            string v = criteria.CrtValue;
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:             //等于 如：ar(i) = "料件编制表"
                    strCrtCode = t + " = " + StringUtils.PutQuote(v);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:       //不等于 如：ar(i) <> "料件编制表"
                    strCrtCode = t + " <> " + StringUtils.PutQuote(v);
                    break;
                case Enum_Comparison_Name.BeginsWith:         //开始于 如：ar(i) Like "料件编制表*"
                    strCrtCode = t + " Like " + StringUtils.PutQuote(v + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:   //不始于 如：Not ar(i) Like "料件编制表*"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote(v + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:           //结束于 如：ar(i) Like "*编制表"
                    strCrtCode = t + " Like " + StringUtils.PutQuote("*" + v);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:     //不止于 如：Not ar(i) Like "*编制表"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote("*" + v);
                    break;
                case Enum_Comparison_Name.Contains:           //包含 如：ar(i) Like "*料件*"
                    strCrtCode = t + " Like " + StringUtils.PutQuote("*" + v + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:     //不含 如：Not ar(i) Like "*料件*"
                    strCrtCode = "Not " + t + " Like " + StringUtils.PutQuote("*" + v + "*");
                    break;
            }
            return strCrtCode;
        }

        /// <summary>
        /// 生成条件语句
        /// </summary>
        /// <param name="strCrtCode1">条件语句1</param>
        /// <param name="strCrtCode2">条件语句2</param>
        /// <param name="strCrtCode3">条件语句3</param>
        /// <param name="ns">当前缩进量</param>
        /// <param name="AddCodeForAction">生成动作代码的方法</param>
        private bool GenerateCrtCode(string strCrtCode1, string strCrtCode2, string strCrtCode3, int ns, DelegateAddCodeForAction AddCodeForAction)
        {
            // This snapshot lets the final return report whether anything was appended to the
            // shared strCode.
            string strOldCode = strCode;            //记录原始代码
            string tempCode = "";                   //生成临时代码
            // Without defined criteria, all three action generators run at the current indent and
            // no If line is written.
            if (!chkDefineCriteria.Checked)         //不指定条件，直接调用代码生成方法
            {
                // Actions are emitted in slot order 1, 2, 3; the delegate decides what, if
                // anything, each slot contributes.
                AddCodeForAction(loopAction1, ns);
                AddCodeForAction(loopAction2, ns);
                AddCodeForAction(loopAction3, ns);
            }
            else
            {
                // In this mode each action gets its own branch of one If/ElseIf chain. A "*"
                // condition means the action is emitted with no test, and an empty condition in
                // slot 2 or 3 skips that action entirely.
                if (chkMatchAction.Checked)     //当条件满足时全部执行
                {
                    //--- 动作1 -----
                    if (strCrtCode1 == "*")  //不指定条件时，直接调用代码生成方法
                    {
                        // An unconditioned action is still indented by ns + 4, matching the body
                        // of an If even when no If line precedes it.
                        AddCodeForAction(loopAction1, ns + 4);
                    }
                    else   //指定了条件，生成判断条件语句
                    {
                        // Opening the chain here is what later makes slots 2 and 3 write ElseIf
                        // instead of If.
                        strCode = StringUtils.AddCode(strCode, "If " + strCrtCode1 + " Then", ns, 1);
                        AddCodeForAction(loopAction1, ns + 4);
                    }
                    //--- 动作2 -----
                    if (strCrtCode2 != "")
                    {
                        if (strCrtCode2 == "*")    //不指定条件时，直接调用代码生成方法
                        {
                            AddCodeForAction(loopAction2, ns + 4);
                        }
                        else
                        {
                            // ElseIf is only valid after an opened If, so slot 1's state chooses
                            // the keyword. With c1 = A and c2 = "*", action 2 is emitted with no
                            // line of its own, so it lands inside the If A branch.
                            if (strCrtCode1 == "*")
                            {
                                //如果条件语句1为空，则生成判断条件语句
                                strCode = StringUtils.AddCode(strCode, "If " + strCrtCode2 + " Then", ns, 1);
                                AddCodeForAction(loopAction2, ns + 4);
                            }
                            else
                            {
                                //如果条件语句1不为空，则生成否则的判断条件语句
                                strCode = StringUtils.AddCode(strCode, "ElseIf " + strCrtCode2 + " Then", ns, 1);
                                AddCodeForAction(loopAction2, ns + 4);
                            }
                        }
                    }
                    //--- 动作3 ----
                    if (strCrtCode3 != "")
                    {
                        if (strCrtCode3 == "*")    //不指定条件时，直接调用代码生成方法
                        {
                            AddCodeForAction(loopAction3, ns + 4);
                        }
                        else
                        {
                            // Slot 3 opens a new If only when neither earlier slot opened one
                            // (slot 2 being "*" or ""). Otherwise it continues the chain; e.g. c1
                            // = "*", c2 = B, c3 = C gives If B Then … ElseIf C Then.
                            if ((strCrtCode1 == "*") && (strCrtCode2 == "*" || strCrtCode2 == ""))
                            {
                                //如果条件语句1和2为空，则生成判断条件语句
                                strCode = StringUtils.AddCode(strCode, "If " + strCrtCode3 + " Then", ns, 1);
                                AddCodeForAction(loopAction3, ns + 4);
                            }
                            else
                            {
                                //如果条件语句1和2不为空，则生成否则的判断条件语句
                                strCode = StringUtils.AddCode(strCode, "ElseIf " + strCrtCode3 + " Then", ns, 1);
                                AddCodeForAction(loopAction3,  ns + 4);

                            }
                        }
                    }
                    //--- END ----
                    if ((strCrtCode1 != "*") || (strCrtCode2 != "" && strCrtCode2 != "*")
                        || (strCrtCode3 != "" && strCrtCode3 != "*"))
                        strCode = StringUtils.AddCode(strCode, "End If", ns, 1);
                }
                else     //有一个满足时即可，循环执行下一个
                {
                    // In this mode "*" is treated the same as no condition, and all remaining
                    // conditions are joined with And into a single If.
                    if (strCrtCode1 == "*") strCrtCode1 = "";
                    if (strCrtCode2 == "*") strCrtCode2 = "";
                    if (strCrtCode3 == "*") strCrtCode3 = "";
                    // end records whether an If line was written, so that a matching End If is
                    // appended after the actions.
                    bool end = false;     //记录是否处理完成，用于标识生成代码完成后是否结束了条件语句，如果未结束，则需要自动补全

                    //--- 根据条件，生成判断条件语句行 ----
                    // tempCode  仅用于记录中间语句行的临时变量，不可作为生成代码的拼接变量！！
                    if (strCrtCode1 == "")
                    {
                        // With slot 1 empty, the If starts from slot 2, or from slot 3 if slot 2
                        // is also empty; if all three are empty, no If is written and end stays
                        // false.
                        if (strCrtCode2 != "")
                        {
                            if (strCrtCode3 == "")
                            {
                                strCrtCode2 = "If " + strCrtCode2 + " Then";
                                tempCode = StringUtils.AddCode(tempCode, strCrtCode2, ns, 1);
                                end = true;
                            }
                            else
                            {
                                strCrtCode2 = "If " + strCrtCode2;
                                // A trailing " _" is VBA line continuation, letting the And clause
                                // sit on the next line of the same statement.
                                tempCode = StringUtils.AddCode(tempCode, strCrtCode2 + " _", ns, 1);
                                strCrtCode3 = "And " + strCrtCode3;
                                tempCode = StringUtils.AddCode(tempCode, strCrtCode3 + " Then", ns, 1);
                                end = true;
                            }
                        }
                        else     
                        {
                            if (strCrtCode3 != "")      //只有strCrtCode3不等于""时有判断条件
                            {
                                strCrtCode3 = "If " + strCrtCode3 + " Then";
                                tempCode = StringUtils.AddCode(tempCode, strCrtCode3, ns, 1);
                                end = true;
                            }
                        }
                    }
                    else
                    {
                        // A non-empty condition 1 always opens an If, so end is set before
                        // building the rest of the lines.
                        end = true;
                        strCrtCode1 = "If " + strCrtCode1;
                        if (strCrtCode2 != "")
                        {
                            // Example with A, C and B: this writes "If A _", the slot-3 branch
                            // writes "And C _", and the last line is "And B Then".
                            tempCode = StringUtils.AddCode(tempCode, strCrtCode1 + " _", ns, 1);
                            strCrtCode2 = "And " + strCrtCode2;
                        }
                        if (strCrtCode3 != "")
                        {
                            if (strCrtCode2 == "")
                            {
                                // When slot 2 is empty, slot 1 is the line that needs the
                                // continuation before the slot-3 And; e.g. A and B give "If A _"
                                // then "And B Then".
                                tempCode = StringUtils.AddCode(tempCode, strCrtCode1 + " _", ns, 1);
                            }
                            else
                            {
                                tempCode = StringUtils.AddCode(tempCode, strCrtCode2 + " _", ns, 1);
                            }
                            strCrtCode3 = "And " + strCrtCode3;
                            tempCode = StringUtils.AddCode(tempCode, strCrtCode3 + " Then", ns, 1);
                        }
                        else
                        {
                            if (strCrtCode2 == "")
                            {
                                // Only slot 1 is present, so the statement fits on one line: If A
                                // Then.
                                tempCode = StringUtils.AddCode(tempCode, strCrtCode1 + " Then", ns, 1);
                            }
                            else
                            {
                                tempCode = StringUtils.AddCode(tempCode, strCrtCode2 + " Then", ns, 1);
                            }
                        }
                    }

                    //--- 生成动作代码 ----
                    strCode = StringUtils.AddCode(strCode, tempCode, 0, 0);
                    // The assignment inside the argument moves ns to the body indent for all three
                    // calls. The actions are indented ns + 4 even when end is false and no If line
                    // exists.
                    AddCodeForAction(loopAction1, ns = ns + 4);
                    AddCodeForAction(loopAction2, ns);
                    AddCodeForAction(loopAction3, ns);

                    //--- 最后的收尾工作 ----
                    if (end) strCode = StringUtils.AddCode(strCode, "End If", ns = ns - 4, 1);
                }
            }
            // True only when at least one line was appended; if nothing was added, the caller can
            // tell that no code was produced.
            return strCode != strOldCode;
        }
        #endregion

        #region ................ 输出信息 ................
        /// <summary>
        /// Each overload is tied to one cbxLoops index (Cell 0, Row 1, Column 2, Sheet 3, Workbook
        /// 4). The enum argument's type picks the overload, and the result is true only when that
        /// loop kind is selected and a slot's ActIndex equals the value.
        /// </summary>
        private bool IncludeAction(Enum_Actions_Cell value)
        {
            if (cbxLoops.SelectedIndex == 0)
            {
                // The comparison is on raw integers, so the same number in another loop kind's
                // enum never matches, thanks to the SelectedIndex guard above.
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value
                    || loopAction3.ActIndex == (int)value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Row loops, selected at cbxLoops index 1.
        /// </summary>
        private bool IncludeAction(Enum_Actions_Row value)
        {
            if (cbxLoops.SelectedIndex == 1)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value
                    || loopAction3.ActIndex == (int)value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Column loops, selected at cbxLoops index 2.
        /// </summary>
        private bool IncludeAction(Enum_Actions_Column value)
        {
            if (cbxLoops.SelectedIndex == 2)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value
                    || loopAction3.ActIndex == (int)value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sheet loops, selected at cbxLoops index 3.
        /// </summary>
        private bool IncludeAction(Enum_Actions_Sheet value)
        {
            if (cbxLoops.SelectedIndex == 3)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value
                    || loopAction3.ActIndex == (int)value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Workbook loops, selected at cbxLoops index 4.
        /// </summary>
        private bool IncludeAction(Enum_Actions_Workbook value)
        {
            if (cbxLoops.SelectedIndex == 4)
            {
                if (loopAction1.ActIndex == (int)value || loopAction2.ActIndex == (int)value
                    || loopAction3.ActIndex == (int)value)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region ................ 校验信息 ................
        /// <summary>
        /// 检查动作设置
        /// </summary>
        /// <returns>如果动作设置正确，返回 -1；否则，返回错误的动作索引号</returns>
        private int CheckActionIndex()
        {
            // Slots are checked in order 1, 2, 3, and the first ActIndex found in the listed set
            // for the current loop kind is returned. E.g. for cell loops, if slot 1 has an
            // unlisted action and slot 2 has 继续循环, slot 2's index is returned.
            if (cbxLoops.SelectedIndex == 0)
            {
                if ((loopAction1.ActIndex == (int)Enum_Actions_Cell.右方下移)
                    || (loopAction1.ActIndex == (int)Enum_Actions_Cell.下方右移)
                    || (loopAction1.ActIndex == (int)Enum_Actions_Cell.重新定位)
                    || (loopAction1.ActIndex == (int)Enum_Actions_Cell.继续循环))
                {
                    return loopAction1.ActIndex;
                }
                else if ((loopAction2.ActIndex == (int)Enum_Actions_Cell.右方下移)
                    || (loopAction2.ActIndex == (int)Enum_Actions_Cell.下方右移)
                    || (loopAction2.ActIndex == (int)Enum_Actions_Cell.重新定位)
                    || (loopAction2.ActIndex == (int)Enum_Actions_Cell.继续循环))
                {
                    return loopAction2.ActIndex;
                }
                else if ((loopAction3.ActIndex == (int)Enum_Actions_Cell.右方下移)
                    || (loopAction3.ActIndex == (int)Enum_Actions_Cell.下方右移)
                    || (loopAction3.ActIndex == (int)Enum_Actions_Cell.重新定位)
                    || (loopAction3.ActIndex == (int)Enum_Actions_Cell.继续循环))
                {
                    return loopAction3.ActIndex;
                }
            }
            else if (cbxLoops.SelectedIndex == 1)
            {
                // For row loops, only the two row-inserting actions are in the checked set.
                if ((loopAction1.ActIndex == (int)Enum_Actions_Row.新插入行)
                    || (loopAction1.ActIndex == (int)Enum_Actions_Row.下方新插入行))
                {
                    return loopAction1.ActIndex;
                }
                else if ((loopAction2.ActIndex == (int)Enum_Actions_Row.新插入行)
                    || (loopAction2.ActIndex == (int)Enum_Actions_Row.下方新插入行))
                {
                    return loopAction2.ActIndex;
                }
                else if ((loopAction3.ActIndex == (int)Enum_Actions_Row.新插入行)
                    || (loopAction3.ActIndex == (int)Enum_Actions_Row.下方新插入行))
                {
                    return loopAction3.ActIndex;
                }
            }
            else if (cbxLoops.SelectedIndex == 2)
            {
                // For column loops, only the two column-inserting actions are in the checked set.
                if ((loopAction1.ActIndex == (int)Enum_Actions_Column.新插入列)
                    || (loopAction1.ActIndex == (int)Enum_Actions_Column.右方新插入列))
                {
                    return loopAction1.ActIndex;
                }
                else if ((loopAction2.ActIndex == (int)Enum_Actions_Column.新插入列)
                    || (loopAction2.ActIndex == (int)Enum_Actions_Column.右方新插入列))
                {
                    return loopAction2.ActIndex;
                }
                else if ((loopAction3.ActIndex == (int)Enum_Actions_Column.新插入列)
                    || (loopAction3.ActIndex == (int)Enum_Actions_Column.右方新插入列))
                {
                    return loopAction3.ActIndex;
                }
            }
            // Reached when no slot matches, or when cbxLoops is at index 3, 4 or any other index
            // not handled above; -1 means the settings passed.
            return -1;
        }


        /// <summary>
        /// 检查范围是否符合要求
        /// </summary>
        private void CheckDimension(string startCell, string endCell)
        {
            // Both addresses are split before validation; the parts are only compared once IsCell
            // accepts both inputs.
            string[] left = StringUtils.SplitCell(startCell);
            string[] right = StringUtils.SplitCell(endCell);
            // For an invalid address only bIsOneDim is cleared; bIsOneDimRow keeps whatever value
            // it had before.
            if (!StringUtils.IsCell(startCell) || !StringUtils.IsCell(endCell))
            {
                bIsOneDim = false;
                return;
            }
            // Equal first parts mark the range as one-dimensional with bIsOneDimRow true; if both
            // parts are equal (a single cell), this branch wins.
            if (left[0] == right[0])
            {
                bIsOneDim = true;
                bIsOneDimRow = true;
            }
            else if (left[1] == right[1])
            {
                bIsOneDim = true;
                bIsOneDimRow = false;
            }
            else
            {
                // A two-dimensional range leaves bIsOneDimRow unchanged, so readers should check
                // bIsOneDim first.
                bIsOneDim = false;
            }
        } 
        #endregion
    }
}
