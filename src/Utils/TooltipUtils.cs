/*
 * Supplies tooltip text for the builder forms and the saved-code buttons as public static strings,
 * grouped by builder. Each field is filled once, when the class is first touched, by reading
 * resource properties and joining them with Environment.NewLine so each piece shows as its own
 * tooltip line. Because the values are captured at that moment, they reflect the UI culture
 * current then and do not follow later culture changes. The fields are not readonly, so any code
 * that assigns one changes the text for every later reader.
 */
using System;
using System.Windows.Forms;
using ValneTec.Properties;
using ValneTec.Utils;

namespace ValneTec.Utils
{
    /// <summary>
    /// Fields only reference Resources and Environment, never each other, so their textual
    /// initialization order does not affect any value.
    /// </summary>
    public static class TooltipUtils
    {
        //UserForm Builder Tooltips
        public static string Tooltip_UserFormBuilder_UserFormName = Resources.The_UserForm_Name_is_the_name_ + Environment.NewLine + Resources.Spaces_and_other_special_chara;
        public static string Tooltip_UserFormBuilder_UserFormTitle = Resources.This_is_the_title_visible_to_t;
        /// <summary>
        /// Four pieces and three line breaks, so this tooltip spans four lines.
        /// </summary>
        public static string Tooltip_UserFormBuilder_AutoAutoLocation = Resources.With_Auto_Location_VBA_will_gu + Environment.NewLine + Resources.Instead_you_can_disable_auto_l + Environment.NewLine + Resources.define_a_specific_location_ins + Environment.NewLine + Resources._including_centering_the_form_;
        public static string Tooltip_UserFormBuilder_Modeless = Resources.Modeless_UserForms_allow_users + Environment.NewLine + Resources.while_the_form_is_still_visibl;
        public static string Tooltip_UserFormBuilder_HoverColor = Resources.The_Hover_Color_is_an_optional + Environment.NewLine + Resources.that_changes_the_color_of_butt;
        /// <summary>
        /// From here through the delete field each tooltip is a single resource string with no line
        /// breaks, and the delete field reads the Delete_Row entry rather than a column entry.
        /// </summary>
        public static string Tooltip_UserFormBuilder_FontType = Resources.Font_Type;
        public static string Tooltip_UserFormBuilder_FontSize = Resources.Font_Size;
        public static string Tooltip_UserFormBuilder_FontForeColor = Resources.Font_ForeColor;
        public static string Tooltip_UserFormBuilder_BackColor = Resources.BackColor;
        public static string Tooltip_UserFormBuilder_BorderColor = Resources.BorderColor;
        public static string Tooltip_UserFormBuilder_NameColumn = Resources.Name_Column;
        public static string Tooltip_UserFormBuilder_TypeColumn = Resources.Type_Column;
        public static string Tooltip_UserFormBuilder_CaptionColumn = Resources.Caption_Column;
        public static string Tooltip_UserFormBuilder_InitialValueColumn = Resources.Initial_Value_Column;
        public static string Tooltip_UserFormBuilder_OutputTypeColumn = Resources.Output_Type_Column;
        public static string Tooltip_UserFormBuilder_OutputColumn = Resources.Output_Column;
        public static string Tooltip_UserFormBuilder_DeleteColumn = Resources.Delete_Row;

        //Procedure Builder Tooltips
        public static string Tooltip_ProcedureBuilder_Name = Resources.Name_your_procedure;
        public static string Tooltip_ProcedureBuilder_Description = Resources.Description_will_be_commented_;
        /// <summary>
        /// Four pieces with three breaks, giving four lines.
        /// </summary>
        public static string Tooltip_ProcedureBuilder_SubOrFunc = Resources.The_Primary_differences_betwee + Environment.NewLine + Resources._Functions_return_a_value_Subs + Environment.NewLine + Resources._Functions_can_only_be_called_ + Environment.NewLine + Resources._Functions_can_be_called_as_wo;
        public static string Tooltip_ProcedureBuilder_HiddenPrivateSub = Resources.Private_Subs_are_not_visible_f + Environment.NewLine + Resources.and_can_only_be_used_by_other_;
        public static string Tooltip_ProcedureBuilder_DisableScrUpdating = Resources.When_this_is_checked + Environment.NewLine + Resources.the_user_s_screen_will_not_upd + Environment.NewLine + Resources.This_dramatically_increases_th;
        public static string Tooltip_ProcedureBuilder_DisableAutoCalc = Resources.When_this_is_checked_spreadshe + Environment.NewLine + Resources.This_can_increase_the_speed_of + Environment.NewLine + Resources.it_may_result_in_unintended_er + Environment.NewLine + Resources.Use_Calculate_to_manually_calc;
        public static string Tooltip_ProcedureBuilder_DisableAlerts = Resources.When_checked_alerts_like + Environment.NewLine + Resources._Are_you_sure_you_want_to_clos + Environment.NewLine + Resources.are_disabled_preventing_code_i;
        public static string Tooltip_ProcedureBuilder_DisplayMsgBox = Resources.Display_a_message_box_after_co;
        /// <summary>
        /// Six pieces and six line breaks: the doubled Environment.NewLine before the last piece
        /// leaves one blank line, so the final note stands apart as its own paragraph.
        /// </summary>
        public static string Tooltip_ProcedureBuilder_DisableEvents = Resources.Events_are_triggers_that_cause + Environment.NewLine + Resources.Examples_include_opening_a_wor + Environment.NewLine + Resources.It_s_possible_that_events_can_ + Environment.NewLine + Resources.So_if_you_have_events_you_usua + Environment.NewLine + Resources.from_within_your_VBA_code_to_p + Environment.NewLine + Environment.NewLine + Resources.If_you_have_not_created_events;
        public static string Tooltip_ProcedureBuilder_ErrorHandling = Resources.Select_what_to_do_in_case_of_a;
        public static string Tooltip_ProcedureBuilder_Default = Resources.Code_execution_will_stop_upon_;
        /// <summary>
        /// Each of the three On Error tooltips is two lines. The last two read different entries,
        /// If_an_error_is_encountered and If_an_error_is_encountered0, so their first lines can be
        /// edited independently.
        /// </summary>
        public static string Tooltip_ProcedureBuilder_OnErrorResumeNext = Resources.If_an_error_is_encountered_the + Environment.NewLine + Resources.BE_CAREFUL_This_can_cause_unin;
        public static string Tooltip_ProcedureBuilder_OnErrorGotoErrorHandle = Resources.If_an_error_is_encountered + Environment.NewLine + Resources.go_to_a_special_error_handling;
        public static string Tooltip_ProcedureBuilder_OnErrorGotoEnd = Resources.If_an_error_is_encountered0 + Environment.NewLine + Resources.go_to_the_end_of_the_Procedure;

        //File Builder
        public static string Tooltip_FileBuilder_SubName = Resources.Name_your_Procedure0;
        public static string Tooltip_FileBuilder_FolderName = Resources.Select_the_Folder_to_Loop_thro;
        public static string Tooltip_FileBuilder_IncludeSubFolders = Resources.When_checked_the_procedure_wil + Environment.NewLine + Resources.in_addition_to_the_selected_fo;
        public static string Tooltip_FileBuilder_Files = Resources.Select_whether_to_loop_through + Environment.NewLine + Resources.Excel_files_only_or_Excel_and_;
        public static string Tooltip_FileBuilder_Criteria = Resources.Indicate_criteria_to_determine + Environment.NewLine + Resources._ex_Files_that_start_with_YTD;
        public static string Tooltip_FileBuilder_ExcludeThisWorkbook = Resources.When_checked_ThisWorkbook_the_ + Environment.NewLine + Resources.will_be_excluded_from_processi;
        public static string Tooltip_FileBuilder_IgnoreCase = Resources.When_checked_Case_upper_or_low + Environment.NewLine + Resources.when_determining_if_a_file_mee;
        public static string Tooltip_FileBuilder_ChooseAction = Resources.Choose_the_action_to_perform_o;


        // Loop Builder
        public static string Tooltip_LoopBuilder_LoopThrough = Resources.Select_what_objects_to_loop_th;
        public static string Tooltip_LoopBuilder_DefineSheet = Resources.Select_which_sheet_to_referenc + Environment.NewLine + Resources.You_can_also_choose_to_loop_th + Environment.NewLine + Resources.in_the_activeworkbook;
        public static string Tooltip_LoopBuilder_Actions = Resources.Select_the_action_s_to_perform + Environment.NewLine + Resources.Note_when_selecting_Do_Nothing + Environment.NewLine + Resources._manually_add_actions_to_the_l;
        public static string Tooltip_LoopBuilder_DefineCriteria = Resources.When_unchecked_actions_are_per + Environment.NewLine + Resources.When_checked_actions_are_only_ + Environment.NewLine + Resources.that_meet_the_specified_criter;
        public static string Tooltip_LoopBuilder_MatchActionWithCriteria = Resources.When_checked_this_will_pair_Ac + Environment.NewLine + Resources.Action_2_with_Criteria_2_etc + Environment.NewLine + Resources.This_allows_you_to_perform_dif;
        /// <summary>
        /// The longest Loop Builder tooltip, five pieces on five lines, with two pieces from the
        /// separate entries When_Match_Action_with_Criteri and When_Match_Action_with_Criteri0.
        /// </summary>
        public static string Tooltip_LoopBuilder_Criteria = Resources.Select_your_criteria + Environment.NewLine + Resources.When_Match_Action_with_Criteri + Environment.NewLine + Resources.all_criteria_must_be_met_for_t + Environment.NewLine + Resources.When_Match_Action_with_Criteri0 + Environment.NewLine + Resources.each_criteria_lines_up_with_th;
        //Array Builder
        public static string Tooltip_ArrayBuilder_DeclareType = Resources.Dynamic_Arrays_can_be_resized_ + Environment.NewLine + Resources.Static_arrays_remain_the_same_;
        public static string Tooltip_ArrayBuilder_Range = Resources.Range_to_populate_array_values;
        public static string Tooltip_ArrayBuilder_ReadExcelRange = Resources.Every_time_code_runs_Loops_thr + Environment.NewLine + Resources.populating_the_array_with_the_;
        public static string Tooltip_ArrayBuilder_ReadExcelRangeAndHardcodeValues = Resources.Reads_the_current_range_values + Environment.NewLine + Resources.so_that_every_time_the_array_i;
        public static string Tooltip_ArrayBuilder_DoNotPopulate = Resources.Does_not_populate_array + Environment.NewLine + Resources.You_will_need_to_populate_the_;
        
        

        /// <summary>
        /// Tooltips for the saved-code list buttons, each a single resource string.
        /// </summary>
        public static string Tooltip_Code_Sort_A_To_Z = Resources.Sort_ALL_saved_code_A_to_Z;
        public static string Tooltip_Code_Move_Up = Resources.Move_selected_code_up;
        public static string Tooltip_Code_Move_Down = Resources.Move_selected_code_down;
    }
}
