namespace ValneTec.Properties {
    public partial class Resources {
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string Show_Hide_Preview {
            get {
                return ResourceManager.GetString("Show_Hide_Preview", resourceCulture);
            }
        }
        
        public static string Show_Preview {
            get {
                return ResourceManager.GetString("Show_Preview", resourceCulture);
            }
        }
        
        public static string Slides {
            get {
                return ResourceManager.GetString("Slides", resourceCulture);
            }
        }
        
        public static string So_if_you_have_events_you_usua {
            get {
                return ResourceManager.GetString("So_if_you_have_events_you_usua", resourceCulture);
            }
        }
        
        public static string so_that_every_time_the_array_i {
            get {
                return ResourceManager.GetString("so_that_every_time_the_array_i", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap sort_a_to_z {
            get {
                object obj = ResourceManager.GetObject("sort_a_to_z", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Sort_ALL_saved_code_A_to_Z {
            get {
                return ResourceManager.GetString("Sort_ALL_saved_code_A_to_Z", resourceCulture);
            }
        }
        
        public static string Sort_Code {
            get {
                return ResourceManager.GetString("Sort_Code", resourceCulture);
            }
        }
        
        public static string Spaces_and_other_special_chara {
            get {
                return ResourceManager.GetString("Spaces_and_other_special_chara", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon spain_flag {
            get {
                object obj = ResourceManager.GetObject("spain_flag", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string SQL_Queries {
            get {
                return ResourceManager.GetString("SQL_Queries", resourceCulture);
            }
        }
        
        public static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        public static string Static_arrays_remain_the_same_ {
            get {
                return ResourceManager.GetString("Static_arrays_remain_the_same_", resourceCulture);
            }
        }
        
        public static string String_Builder {
            get {
                return ResourceManager.GetString("String_Builder", resourceCulture);
            }
        }
        
        public static string StringWorkbookEvents {
            get {
                return ResourceManager.GetString("StringWorkbookEvents", resourceCulture);
            }
        }
        
        public static string StringWorksheetEvents {
            get {
                return ResourceManager.GetString("StringWorksheetEvents", resourceCulture);
            }
        }
        
        public static string Sub_or_Function_can_t_be_creat {
            get {
                return ResourceManager.GetString("Sub_or_Function_can_t_be_creat", resourceCulture);
            }
        }
        
        public static string Sub_or_Function_can_t_be_creat0 {
            get {
                return ResourceManager.GetString("Sub_or_Function_can_t_be_creat0", resourceCulture);
            }
        }
        
        public static string Successfully_activated {
            get {
                return ResourceManager.GetString("Successfully_activated", resourceCulture);
            }
        }
        
        public static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }
        
        public static System.Drawing.Icon taiwan_flag {
            get {
                object obj = ResourceManager.GetObject("taiwan_flag", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap text_block {
            get {
                object obj = ResourceManager.GetObject("text_block", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Text0 {
            get {
                return ResourceManager.GetString("Text0", resourceCulture);
            }
        }
        
        public static string that_changes_the_color_of_butt {
            get {
                return ResourceManager.GetString("that_changes_the_color_of_butt", resourceCulture);
            }
        }
        
        public static string that_meet_the_specified_criter {
            get {
                return ResourceManager.GetString("that_meet_the_specified_criter", resourceCulture);
            }
        }
        
        public static string The_bonus_code_was_successfull {
            get {
                return ResourceManager.GetString("The_bonus_code_was_successfull", resourceCulture);
            }
        }
        
        public static string The_file_can_t_be_delete {
            get {
                return ResourceManager.GetString("The_file_can_t_be_delete", resourceCulture);
            }
        }
        
        public static string The_folder_can_t_be_delete {
            get {
                return ResourceManager.GetString("The_folder_can_t_be_delete", resourceCulture);
            }
        }
        
        public static string The_folder_doesn_t_contain_any {
            get {
                return ResourceManager.GetString("The_folder_doesn_t_contain_any", resourceCulture);
            }
        }
        
        public static string The_folder_doesn_t_have_a_writ {
            get {
                return ResourceManager.GetString("The_folder_doesn_t_have_a_writ", resourceCulture);
            }
        }
        
        public static string The_folder_name_0_already_exis {
            get {
                return ResourceManager.GetString("The_folder_name_0_already_exis", resourceCulture);
            }
        }
        
        public static string The_following_control_0_exist_ {
            get {
                return ResourceManager.GetString("The_following_control_0_exist_", resourceCulture);
            }
        }
        
        public static string The_Hover_Color_is_an_optional {
            get {
                return ResourceManager.GetString("The_Hover_Color_is_an_optional", resourceCulture);
            }
        }
        
        public static string The_Primary_differences_betwee {
            get {
                return ResourceManager.GetString("The_Primary_differences_betwee", resourceCulture);
            }
        }
        
        public static string the_Trial {
            get {
                return ResourceManager.GetString("the_Trial", resourceCulture);
            }
        }
        
        public static string the_user_s_screen_will_not_upd {
            get {
                return ResourceManager.GetString("the_user_s_screen_will_not_upd", resourceCulture);
            }
        }
        
        public static string The_UserForm_Name_is_the_name_ {
            get {
                return ResourceManager.GetString("The_UserForm_Name_is_the_name_", resourceCulture);
            }
        }
        
        public static string This_allows_you_to_perform_dif {
            get {
                return ResourceManager.GetString("This_allows_you_to_perform_dif", resourceCulture);
            }
        }
        
        public static string This_can_increase_the_speed_of {
            get {
                return ResourceManager.GetString("This_can_increase_the_speed_of", resourceCulture);
            }
        }
        
        public static string This_code_runs_when_form_is_in {
            get {
                return ResourceManager.GetString("This_code_runs_when_form_is_in", resourceCulture);
            }
        }
        
        public static string This_dramatically_increases_th {
            get {
                return ResourceManager.GetString("This_dramatically_increases_th", resourceCulture);
            }
        }
        
        public static string This_is_not_a_xml_file_for_cus {
            get {
                return ResourceManager.GetString("This_is_not_a_xml_file_for_cus", resourceCulture);
            }
        }
        
        public static string This_is_the_title_visible_to_t {
            get {
                return ResourceManager.GetString("This_is_the_title_visible_to_t", resourceCulture);
            }
        }
        
        public static string This_license_code_is_a_invalid {
            get {
                return ResourceManager.GetString("This_license_code_is_a_invalid", resourceCulture);
            }
        }
        
        public static string This_license_code_was_deactiva {
            get {
                return ResourceManager.GetString("This_license_code_was_deactiva", resourceCulture);
            }
        }
        
        public static string This_trial_code_was_already_us {
            get {
                return ResourceManager.GetString("This_trial_code_was_already_us", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap timg11 {
            get {
                object obj = ResourceManager.GetObject("timg11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string To_create_a_new_module_go_to_I {
            get {
                return ResourceManager.GetString("To_create_a_new_module_go_to_I", resourceCulture);
            }
        }
        
        public static string Toggle_Bookmark {
            get {
                return ResourceManager.GetString("Toggle_Bookmark", resourceCulture);
            }
        }
        
        public static string Trial_Expired {
            get {
                return ResourceManager.GetString("Trial_Expired", resourceCulture);
            }
        }
        
        public static string Trial_Expired_Click_LEARN_MORE {
            get {
                return ResourceManager.GetString("Trial_Expired_Click_LEARN_MORE", resourceCulture);
            }
        }
        
        public static string Trial_Expired_Date {
            get {
                return ResourceManager.GetString("Trial_Expired_Date", resourceCulture);
            }
        }
        
        public static string Trial_Expired0 {
            get {
                return ResourceManager.GetString("Trial_Expired0", resourceCulture);
            }
        }
        
        public static string Trial_Expires_Soon {
            get {
                return ResourceManager.GetString("Trial_Expires_Soon", resourceCulture);
            }
        }
        
        public static string Trial_Expires_Soon_Click_LEARN {
            get {
                return ResourceManager.GetString("Trial_Expires_Soon_Click_LEARN", resourceCulture);
            }
        }
        
        public static string Trial_Expires_Today {
            get {
                return ResourceManager.GetString("Trial_Expires_Today", resourceCulture);
            }
        }
        
        public static string Trial_Expires_Today_Click_LEAR {
            get {
                return ResourceManager.GetString("Trial_Expires_Today_Click_LEAR", resourceCulture);
            }
        }
        
        public static string Trial_Expires_Tomorrow_Click_L {
            get {
                return ResourceManager.GetString("Trial_Expires_Tomorrow_Click_L", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ttfbmp {
            get {
                object obj = ResourceManager.GetObject("ttfbmp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Txt {
            get {
                return ResourceManager.GetString("Txt", resourceCulture);
            }
        }
        
        public static string Type_Column {
            get {
                return ResourceManager.GetString("Type_Column", resourceCulture);
            }
        }
        
        public static string Unable_to_add_code_Maximum_num {
            get {
                return ResourceManager.GetString("Unable_to_add_code_Maximum_num", resourceCulture);
            }
        }
        
        public static string Unable_to_add_folder_Maximum_n {
            get {
                return ResourceManager.GetString("Unable_to_add_folder_Maximum_n", resourceCulture);
            }
        }
        
        public static string Unable_to_connect_to_server_Pl {
            get {
                return ResourceManager.GetString("Unable_to_connect_to_server_Pl", resourceCulture);
            }
        }
        
        public static string Unable_to_load_custom_code_xml {
            get {
                return ResourceManager.GetString("Unable_to_load_custom_code_xml", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap unhide {
            get {
                object obj = ResourceManager.GetObject("unhide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap unhide_icon {
            get {
                object obj = ResourceManager.GetObject("unhide_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon unhideicon {
            get {
                object obj = ResourceManager.GetObject("unhideicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string Unload_Form {
            get {
                return ResourceManager.GetString("Unload_Form", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap up_arrow {
            get {
                object obj = ResourceManager.GetObject("up_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap up_arrow_disable {
            get {
                object obj = ResourceManager.GetObject("up_arrow_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon usa_flag {
            get {
                object obj = ResourceManager.GetObject("usa_flag", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string Use_Calculate_to_manually_calc {
            get {
                return ResourceManager.GetString("Use_Calculate_to_manually_calc", resourceCulture);
            }
        }
        
        public static string UserForm {
            get {
                return ResourceManager.GetString("UserForm", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap userform_background {
            get {
                object obj = ResourceManager.GetObject("userform_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string UserForm_Builder {
            get {
                return ResourceManager.GetString("UserForm_Builder", resourceCulture);
            }
        }
        
        public static string Utility {
            get {
                return ResourceManager.GetString("Utility", resourceCulture);
            }
        }
        
        public static byte[] vba_links {
            get {
                object obj = ResourceManager.GetObject("vba_links", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static string VBA_Tutorial {
            get {
                return ResourceManager.GetString("VBA_Tutorial", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap visio {
            get {
                object obj = ResourceManager.GetObject("visio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string What_to_do_with_the_files_afte {
            get {
                return ResourceManager.GetString("What_to_do_with_the_files_afte", resourceCulture);
            }
        }
        
        public static string When_checked_actions_are_only_ {
            get {
                return ResourceManager.GetString("When_checked_actions_are_only_", resourceCulture);
            }
        }
        
        public static string When_checked_alerts_like {
            get {
                return ResourceManager.GetString("When_checked_alerts_like", resourceCulture);
            }
        }
        
        public static string When_checked_Case_upper_or_low {
            get {
                return ResourceManager.GetString("When_checked_Case_upper_or_low", resourceCulture);
            }
        }
        
        public static string When_checked_the_procedure_wil {
            get {
                return ResourceManager.GetString("When_checked_the_procedure_wil", resourceCulture);
            }
        }
        
        public static string When_checked_this_will_pair_Ac {
            get {
                return ResourceManager.GetString("When_checked_this_will_pair_Ac", resourceCulture);
            }
        }
        
        public static string When_checked_ThisWorkbook_the_ {
            get {
                return ResourceManager.GetString("When_checked_ThisWorkbook_the_", resourceCulture);
            }
        }
        
        public static string when_determining_if_a_file_mee {
            get {
                return ResourceManager.GetString("when_determining_if_a_file_mee", resourceCulture);
            }
        }
        
        public static string When_Match_Action_with_Criteri {
            get {
                return ResourceManager.GetString("When_Match_Action_with_Criteri", resourceCulture);
            }
        }
        
        public static string When_Match_Action_with_Criteri0 {
            get {
                return ResourceManager.GetString("When_Match_Action_with_Criteri0", resourceCulture);
            }
        }
        
        public static string When_this_is_checked {
            get {
                return ResourceManager.GetString("When_this_is_checked", resourceCulture);
            }
        }
        
        public static string When_this_is_checked_spreadshe {
            get {
                return ResourceManager.GetString("When_this_is_checked_spreadshe", resourceCulture);
            }
        }
        
        public static string When_unchecked_actions_are_per {
            get {
                return ResourceManager.GetString("When_unchecked_actions_are_per", resourceCulture);
            }
        }
        
        public static string while_the_form_is_still_visibl {
            get {
                return ResourceManager.GetString("while_the_form_is_still_visibl", resourceCulture);
            }
        }
        
        public static string will_be_excluded_from_processi {
            get {
                return ResourceManager.GetString("will_be_excluded_from_processi", resourceCulture);
            }
        }
        
        public static string Win32Api {
            get {
                return ResourceManager.GetString("Win32Api", resourceCulture);
            }
        }
        
        public static string With_Auto_Location_VBA_will_gu {
            get {
                return ResourceManager.GetString("With_Auto_Location_VBA_will_gu", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap word {
            get {
                object obj = ResourceManager.GetObject("word", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Would_you_remove_that_line_in_ {
            get {
                return ResourceManager.GetString("Would_you_remove_that_line_in_", resourceCulture);
            }
        }
        
        public static string Wrong_Input {
            get {
                return ResourceManager.GetString("Wrong_Input", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap xlHelp {
            get {
                object obj = ResourceManager.GetObject("xlHelp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string You_are_using_the {
            get {
                return ResourceManager.GetString("You_are_using_the", resourceCulture);
            }
        }
        
        public static string You_are_using_the_Developer_ve {
            get {
                return ResourceManager.GetString("You_are_using_the_Developer_ve", resourceCulture);
            }
        }
        
        public static string You_are_using_the_lastest_vers {
            get {
                return ResourceManager.GetString("You_are_using_the_lastest_vers", resourceCulture);
            }
        }
        
        public static string You_can_also_choose_to_loop_th {
            get {
                return ResourceManager.GetString("You_can_also_choose_to_loop_th", resourceCulture);
            }
        }
        
        public static string You_may_re_activate_at_any_tim {
            get {
                return ResourceManager.GetString("You_may_re_activate_at_any_tim", resourceCulture);
            }
        }
        
        public static string You_will_need_to_populate_the_ {
            get {
                return ResourceManager.GetString("You_will_need_to_populate_the_", resourceCulture);
            }
        }
        
        public static string Your_Machine_Code {
            get {
                return ResourceManager.GetString("Your_Machine_Code", resourceCulture);
            }
        }
        
        public static string Your_version_of_ValneTec_is_o {
            get {
                return ResourceManager.GetString("Your_version_of_ValneTec_is_o", resourceCulture);
            }
        }
        
        public static string z_AI_Code_Generator {
            get {
                return ResourceManager.GetString("z_AI_Code_Generator", resourceCulture);
            }
        }
        
        public static string z_API_Viewer {
            get {
                return ResourceManager.GetString("z_API_Viewer", resourceCulture);
            }
        }
        
        public static string z_Auto_Indent {
            get {
                return ResourceManager.GetString("z_Auto_Indent", resourceCulture);
            }
        }
        
        public static string z_Clear_History {
            get {
                return ResourceManager.GetString("z_Clear_History", resourceCulture);
            }
        }
        
        public static string z_Close_All_Windows {
            get {
                return ResourceManager.GetString("z_Close_All_Windows", resourceCulture);
            }
        }
        
        public static string z_Close_All_Windows_Except_Active_Window {
            get {
                return ResourceManager.GetString("z_Close_All_Windows_Except_Active_Window", resourceCulture);
            }
        }
        
        public static string z_Code_Explorer {
            get {
                return ResourceManager.GetString("z_Code_Explorer", resourceCulture);
            }
        }
        
        public static string z_Code_Fragment {
            get {
                return ResourceManager.GetString("z_Code_Fragment", resourceCulture);
            }
        }
        
        public static string z_Comment {
            get {
                return ResourceManager.GetString("z_Comment", resourceCulture);
            }
        }
        
        public static string z_Find_All {
            get {
                return ResourceManager.GetString("z_Find_All", resourceCulture);
            }
        }
        
        public static string z_Tab_Index_Order {
            get {
                return ResourceManager.GetString("z_Tab_Index_Order", resourceCulture);
            }
        }
    }
}
