namespace ValneTec.Properties {
    using System;
    
    
    public partial class Resources {
        
        public static string _Are_you_sure_you_want_to_clos {
            get {
                return ResourceManager.GetString("_Are_you_sure_you_want_to_clos", resourceCulture);
            }
        }
        
        public static string _Array {
            get {
                return ResourceManager.GetString("_Array", resourceCulture);
            }
        }
        
        public static string _Arrays {
            get {
                return ResourceManager.GetString("_Arrays", resourceCulture);
            }
        }
        
        public static string _at {
            get {
                return ResourceManager.GetString("_at", resourceCulture);
            }
        }
        
        public static string _Bookmarks {
            get {
                return ResourceManager.GetString("_Bookmarks", resourceCulture);
            }
        }
        
        public static string _Cancel_No_Changes {
            get {
                return ResourceManager.GetString("_Cancel_No_Changes", resourceCulture);
            }
        }
        
        public static string _Checks {
            get {
                return ResourceManager.GetString("_Checks", resourceCulture);
            }
        }
        
        public static string _Class {
            get {
                return ResourceManager.GetString("_Class", resourceCulture);
            }
        }
        
        public static string _Clear {
            get {
                return ResourceManager.GetString("_Clear", resourceCulture);
            }
        }
        
        public static string _Comment {
            get {
                return ResourceManager.GetString("_Comment", resourceCulture);
            }
        }
        
        public static string _Database {
            get {
                return ResourceManager.GetString("_Database", resourceCulture);
            }
        }
        
        public static string _DateTime {
            get {
                return ResourceManager.GetString("_DateTime", resourceCulture);
            }
        }
        
        public static string _Delete_Code {
            get {
                return ResourceManager.GetString("_Delete_Code", resourceCulture);
            }
        }
        
        public static string _Document {
            get {
                return ResourceManager.GetString("_Document", resourceCulture);
            }
        }
        
        public static string _Email_Handling {
            get {
                return ResourceManager.GetString("_Email_Handling", resourceCulture);
            }
        }
        
        public static string _Email_Send {
            get {
                return ResourceManager.GetString("_Email_Send", resourceCulture);
            }
        }
        
        public static string _Error {
            get {
                return ResourceManager.GetString("_Error", resourceCulture);
            }
        }
        
        public static string _Events {
            get {
                return ResourceManager.GetString("_Events", resourceCulture);
            }
        }
        
        public static string _ex_Files_that_start_with_YTD {
            get {
                return ResourceManager.GetString("_ex_Files_that_start_with_YTD", resourceCulture);
            }
        }
        
        public static string _Export {
            get {
                return ResourceManager.GetString("_Export", resourceCulture);
            }
        }
        
        public static string _Files {
            get {
                return ResourceManager.GetString("_Files", resourceCulture);
            }
        }
        
        public static string _Font {
            get {
                return ResourceManager.GetString("_Font", resourceCulture);
            }
        }
        
        public static string _Format {
            get {
                return ResourceManager.GetString("_Format", resourceCulture);
            }
        }
        
        public static string _Forms {
            get {
                return ResourceManager.GetString("_Forms", resourceCulture);
            }
        }
        
        public static string _Functions_can_be_called_as_wo {
            get {
                return ResourceManager.GetString("_Functions_can_be_called_as_wo", resourceCulture);
            }
        }
        
        public static string _Functions_can_only_be_called_ {
            get {
                return ResourceManager.GetString("_Functions_can_only_be_called_", resourceCulture);
            }
        }
        
        public static string _Functions_return_a_value_Subs {
            get {
                return ResourceManager.GetString("_Functions_return_a_value_Subs", resourceCulture);
            }
        }
        
        public static string _Ifs {
            get {
                return ResourceManager.GetString("_Ifs", resourceCulture);
            }
        }
        
        public static string _Ignore_Case_was_unselected_bu {
            get {
                return ResourceManager.GetString("_Ignore_Case_was_unselected_bu", resourceCulture);
            }
        }
        
        public static string _Import_Export {
            get {
                return ResourceManager.GetString("_Import_Export", resourceCulture);
            }
        }
        
        public static string _including_centering_the_form_ {
            get {
                return ResourceManager.GetString("_including_centering_the_form_", resourceCulture);
            }
        }
        
        public static string _Insert {
            get {
                return ResourceManager.GetString("_Insert", resourceCulture);
            }
        }
        
        public static string _Loops {
            get {
                return ResourceManager.GetString("_Loops", resourceCulture);
            }
        }
        
        public static string _manually_add_actions_to_the_l {
            get {
                return ResourceManager.GetString("_manually_add_actions_to_the_l", resourceCulture);
            }
        }
        
        public static string _MessageBox {
            get {
                return ResourceManager.GetString("_MessageBox", resourceCulture);
            }
        }
        
        public static string _MsgBoxs {
            get {
                return ResourceManager.GetString("_MsgBoxs", resourceCulture);
            }
        }
        
        public static string _No_Changes_Custom_Code_folder {
            get {
                return ResourceManager.GetString("_No_Changes_Custom_Code_folder", resourceCulture);
            }
        }
        
        public static string _Paragraph {
            get {
                return ResourceManager.GetString("_Paragraph", resourceCulture);
            }
        }
        
        public static string _PPT_fxs {
            get {
                return ResourceManager.GetString("_PPT_fxs", resourceCulture);
            }
        }
        
        public static string _Presentations {
            get {
                return ResourceManager.GetString("_Presentations", resourceCulture);
            }
        }
        
        public static string _Procedure {
            get {
                return ResourceManager.GetString("_Procedure", resourceCulture);
            }
        }
        
        public static string _Property {
            get {
                return ResourceManager.GetString("_Property", resourceCulture);
            }
        }
        
        public static string _RecordSets {
            get {
                return ResourceManager.GetString("_RecordSets", resourceCulture);
            }
        }
        
        public static string _Remove_Excess_Line_Breaks {
            get {
                return ResourceManager.GetString("_Remove_Excess_Line_Breaks", resourceCulture);
            }
        }
        
        public static string _Reports {
            get {
                return ResourceManager.GetString("_Reports", resourceCulture);
            }
        }
        
        public static string _Select_Go_To {
            get {
                return ResourceManager.GetString("_Select_Go_To", resourceCulture);
            }
        }
        
        public static string _Settings {
            get {
                return ResourceManager.GetString("_Settings", resourceCulture);
            }
        }
        
        public static string _Slides {
            get {
                return ResourceManager.GetString("_Slides", resourceCulture);
            }
        }
        
        public static string _SQL_Queries {
            get {
                return ResourceManager.GetString("_SQL_Queries", resourceCulture);
            }
        }
        
        public static string _Tables {
            get {
                return ResourceManager.GetString("_Tables", resourceCulture);
            }
        }
        
        public static string _Text {
            get {
                return ResourceManager.GetString("_Text", resourceCulture);
            }
        }
        
        public static string _Uncomment {
            get {
                return ResourceManager.GetString("_Uncomment", resourceCulture);
            }
        }
        
        public static string _version_of_ValneTec_Click_th {
            get {
                return ResourceManager.GetString("_version_of_ValneTec_Click_th", resourceCulture);
            }
        }
        
        public static string _Yes_Changes_Custom_Code_folde {
            get {
                return ResourceManager.GetString("_Yes_Changes_Custom_Code_folde", resourceCulture);
            }
        }
        
        public static string A_component_with_the_same_name {
            get {
                return ResourceManager.GetString("A_component_with_the_same_name", resourceCulture);
            }
        }
        
        public static string About_ {
            get {
                return ResourceManager.GetString("About_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap access {
            get {
                object obj = ResourceManager.GetObject("access", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Action_2_with_Criteria_2_etc {
            get {
                return ResourceManager.GetString("Action_2_with_Criteria_2_etc", resourceCulture);
            }
        }
        
        public static string Activate_ValneTec {
            get {
                return ResourceManager.GetString("Activate_ValneTec", resourceCulture);
            }
        }
        
        public static string Activation_requires_a_valid_in {
            get {
                return ResourceManager.GetString("Activation_requires_a_valid_in", resourceCulture);
            }
        }
        
        public static string Activation_Successful {
            get {
                return ResourceManager.GetString("Activation_Successful", resourceCulture);
            }
        }
        
        public static string Activation_Successful_Activate {
            get {
                return ResourceManager.GetString("Activation_Successful_Activate", resourceCulture);
            }
        }
        
        public static string Activation_Successful_Evaluati {
            get {
                return ResourceManager.GetString("Activation_Successful_Evaluati", resourceCulture);
            }
        }
        
        public static string Add_Folder {
            get {
                return ResourceManager.GetString("Add_Folder", resourceCulture);
            }
        }
        
        public static string After_deactivating_you_can_t_u {
            get {
                return ResourceManager.GetString("After_deactivating_you_can_t_u", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ai {
            get {
                object obj = ResourceManager.GetObject("ai", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Alert {
            get {
                return ResourceManager.GetString("Alert", resourceCulture);
            }
        }
        
        public static string all_criteria_must_be_met_for_t {
            get {
                return ResourceManager.GetString("all_criteria_must_be_met_for_t", resourceCulture);
            }
        }
        
        public static string Already_Exists {
            get {
                return ResourceManager.GetString("Already_Exists", resourceCulture);
            }
        }
        
        public static string and_can_only_be_used_by_other_ {
            get {
                return ResourceManager.GetString("and_can_only_be_used_by_other_", resourceCulture);
            }
        }
        
        public static string Application {
            get {
                return ResourceManager.GetString("Application", resourceCulture);
            }
        }
        
        public static string are_disabled_preventing_code_i {
            get {
                return ResourceManager.GetString("are_disabled_preventing_code_i", resourceCulture);
            }
        }
        
        public static string Are_you_sure_you_want_to_deact {
            get {
                return ResourceManager.GetString("Are_you_sure_you_want_to_deact", resourceCulture);
            }
        }
        
        public static string Are_you_sure_you_want_to_deact0 {
            get {
                return ResourceManager.GetString("Are_you_sure_you_want_to_deact0", resourceCulture);
            }
        }
        
        public static string Are_you_sure_you_want_to_delet {
            get {
                return ResourceManager.GetString("Are_you_sure_you_want_to_delet", resourceCulture);
            }
        }
        
        public static string Are_you_sure_you_want_to_delet0 {
            get {
                return ResourceManager.GetString("Are_you_sure_you_want_to_delet0", resourceCulture);
            }
        }
        
        public static string Are_you_sure_you_want_to_perma {
            get {
                return ResourceManager.GetString("Are_you_sure_you_want_to_perma", resourceCulture);
            }
        }
        
        public static string Array {
            get {
                return ResourceManager.GetString("Array", resourceCulture);
            }
        }
        
        public static string Array_Builder {
            get {
                return ResourceManager.GetString("Array_Builder", resourceCulture);
            }
        }
        
        public static string Arrays {
            get {
                return ResourceManager.GetString("Arrays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap arrow_down {
            get {
                object obj = ResourceManager.GetObject("arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap arrow_up {
            get {
                object obj = ResourceManager.GetObject("arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Auto_Indent {
            get {
                return ResourceManager.GetString("Auto_Indent", resourceCulture);
            }
        }
        
        public static string Auto_Indent0 {
            get {
                return ResourceManager.GetString("Auto_Indent0", resourceCulture);
            }
        }
        
        public static string ValneTec_Activation_Failed {
            get {
                return ResourceManager.GetString("ValneTec_Activation_Failed", resourceCulture);
            }
        }
        
        public static string ValneTec_Biggest_Sale_of_the_ {
            get {
                return ResourceManager.GetString("ValneTec_Biggest_Sale_of_the_", resourceCulture);
            }
        }
        
        public static string ValneTec_Fall_Sale {
            get {
                return ResourceManager.GetString("ValneTec_Fall_Sale", resourceCulture);
            }
        }
        
        public static string ValneTec_has_been_loaded_too_ {
            get {
                return ResourceManager.GetString("ValneTec_has_been_loaded_too_", resourceCulture);
            }
        }
        
        public static string ValneTec_is_activated {
            get {
                return ResourceManager.GetString("ValneTec_is_activated", resourceCulture);
            }
        }
        
        public static string ValneTec_is_not_activated {
            get {
                return ResourceManager.GetString("ValneTec_is_not_activated", resourceCulture);
            }
        }
        
        public static string ValneTec_Spring_Sale {
            get {
                return ResourceManager.GetString("ValneTec_Spring_Sale", resourceCulture);
            }
        }
        
        public static string ValneTec_Summer_Sale {
            get {
                return ResourceManager.GetString("ValneTec_Summer_Sale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ValneTec_video_tutorials {
            get {
                object obj = ResourceManager.GetObject("ValneTec_video_tutorials", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ValneTec_video_tutorials_Mouseover {
            get {
                object obj = ResourceManager.GetObject("ValneTec_video_tutorials_Mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ValneTec_will_function_for {
            get {
                return ResourceManager.GetString("ValneTec_will_function_for", resourceCulture);
            }
        }
        
        public static string ValneTec_Winter_Sale {
            get {
                return ResourceManager.GetString("ValneTec_Winter_Sale", resourceCulture);
            }
        }
        
        public static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        public static string BackColor {
            get {
                return ResourceManager.GetString("BackColor", resourceCulture);
            }
        }
        
        public static string Backup_custom_menus_to_a_xml_f {
            get {
                return ResourceManager.GetString("Backup_custom_menus_to_a_xml_f", resourceCulture);
            }
        }
        
        public static string BE_CAREFUL_This_can_cause_unin {
            get {
                return ResourceManager.GetString("BE_CAREFUL_This_can_cause_unin", resourceCulture);
            }
        }
        
        public static string Beginner {
            get {
                return ResourceManager.GetString("Beginner", resourceCulture);
            }
        }
        
        public static string Beginner_Objects {
            get {
                return ResourceManager.GetString("Beginner_Objects", resourceCulture);
            }
        }
        
        public static string Beginner_Settings {
            get {
                return ResourceManager.GetString("Beginner_Settings", resourceCulture);
            }
        }
        
        public static string Best_Price_Get_ValneTec_for_4 {
            get {
                return ResourceManager.GetString("Best_Price_Get_ValneTec_for_4", resourceCulture);
            }
        }
        
        public static string Biggest_Sale_of_Year_40_Off_Sa {
            get {
                return ResourceManager.GetString("Biggest_Sale_of_Year_40_Off_Sa", resourceCulture);
            }
        }
        
        public static string Biggest_Sale_of_Year_40_Off_Sa0 {
            get {
                return ResourceManager.GetString("Biggest_Sale_of_Year_40_Off_Sa0", resourceCulture);
            }
        }
        
        public static string Biggest_Sale_of_Year_40_Off_Sa1 {
            get {
                return ResourceManager.GetString("Biggest_Sale_of_Year_40_Off_Sa1", resourceCulture);
            }
        }
        
        public static string Bonus_Code_is_Unlocked {
            get {
                return ResourceManager.GetString("Bonus_Code_is_Unlocked", resourceCulture);
            }
        }
        
        public static string Bonus_Code_is_Unlocked_You_wil {
            get {
                return ResourceManager.GetString("Bonus_Code_is_Unlocked_You_wil", resourceCulture);
            }
        }
        
        public static string Bookmarks {
            get {
                return ResourceManager.GetString("Bookmarks", resourceCulture);
            }
        }
        
        public static string BorderColor {
            get {
                return ResourceManager.GetString("BorderColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap btnBack {
            get {
                object obj = ResourceManager.GetObject("btnBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap btnDefault {
            get {
                object obj = ResourceManager.GetObject("btnDefault", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap btnNormal {
            get {
                object obj = ResourceManager.GetObject("btnNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Can_t_be_inserted_This_is_a_co {
            get {
                return ResourceManager.GetString("Can_t_be_inserted_This_is_a_co", resourceCulture);
            }
        }
        
        public static string Can_t_load_custom_code_xml_fil {
            get {
                return ResourceManager.GetString("Can_t_load_custom_code_xml_fil", resourceCulture);
            }
        }
        
        public static string Can_t_store_to_custom_code_xml {
            get {
                return ResourceManager.GetString("Can_t_store_to_custom_code_xml", resourceCulture);
            }
        }
        
        public static string Can_t_store_to_custom_code_xml0 {
            get {
                return ResourceManager.GetString("Can_t_store_to_custom_code_xml0", resourceCulture);
            }
        }
        
        public static string Caption_Column {
            get {
                return ResourceManager.GetString("Caption_Column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap cbx {
            get {
                object obj = ResourceManager.GetObject("cbx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Checking_Latest_version {
            get {
                return ResourceManager.GetString("Checking_Latest_version", resourceCulture);
            }
        }
        
        public static string Checks {
            get {
                return ResourceManager.GetString("Checks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon china_flag {
            get {
                object obj = ResourceManager.GetObject("china_flag", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string Choose_the_action_to_perform_o {
            get {
                return ResourceManager.GetString("Choose_the_action_to_perform_o", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        public static System.Drawing.Icon clear {
            get {
                object obj = ResourceManager.GetObject("clear", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string Clear_History {
            get {
                return ResourceManager.GetString("Clear_History", resourceCulture);
            }
        }
        
        public static string Click_LEARN_MORE_to_learn_more {
            get {
                return ResourceManager.GetString("Click_LEARN_MORE_to_learn_more", resourceCulture);
            }
        }
        
        public static string Click_the_button_below_to_lear {
            get {
                return ResourceManager.GetString("Click_the_button_below_to_lear", resourceCulture);
            }
        }
        
        public static string Click_to_copy {
            get {
                return ResourceManager.GetString("Click_to_copy", resourceCulture);
            }
        }
        
        public static string Clipboard_History {
            get {
                return ResourceManager.GetString("Clipboard_History", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Close_All_Windows {
            get {
                return ResourceManager.GetString("Close_All_Windows", resourceCulture);
            }
        }
        
        public static string Close_All_Windows_Except_Activ {
            get {
                return ResourceManager.GetString("Close_All_Windows_Except_Activ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap close_h {
            get {
                object obj = ResourceManager.GetObject("close_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap close_hover_icon {
            get {
                object obj = ResourceManager.GetObject("close_hover_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap close_icon {
            get {
                object obj = ResourceManager.GetObject("close_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap close_userform {
            get {
                object obj = ResourceManager.GetObject("close_userform", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Code_copied_to_the_clipboard {
            get {
                return ResourceManager.GetString("Code_copied_to_the_clipboard", resourceCulture);
            }
        }
        
        public static string Code_execution_will_stop_upon_ {
            get {
                return ResourceManager.GetString("Code_execution_will_stop_upon_", resourceCulture);
            }
        }
        
        public static string Code_is_empty {
            get {
                return ResourceManager.GetString("Code_is_empty", resourceCulture);
            }
        }
        
        public static string Code_Module_must_contain_at_le {
            get {
                return ResourceManager.GetString("Code_Module_must_contain_at_le", resourceCulture);
            }
        }
        
        public static string Com_ment {
            get {
                return ResourceManager.GetString("Com_ment", resourceCulture);
            }
        }
        
        public static string Comment_Uncomment {
            get {
                return ResourceManager.GetString("Comment_Uncomment", resourceCulture);
            }
        }
        
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        public static string Congratulations {
            get {
                return ResourceManager.GetString("Congratulations", resourceCulture);
            }
        }
        
        public static string Connection_Error_Please_verify {
            get {
                return ResourceManager.GetString("Connection_Error_Please_verify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Copy_Paste {
            get {
                return ResourceManager.GetString("Copy_Paste", resourceCulture);
            }
        }
        
        public static string Copy_Special {
            get {
                return ResourceManager.GetString("Copy_Special", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap critical {
            get {
                object obj = ResourceManager.GetObject("critical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Custom_Code {
            get {
                return ResourceManager.GetString("Custom_Code", resourceCulture);
            }
        }
        
        public static string Custom_Code_already_exists_in_ {
            get {
                return ResourceManager.GetString("Custom_Code_already_exists_in_", resourceCulture);
            }
        }
        
        public static string Custom_Codes {
            get {
                return ResourceManager.GetString("Custom_Codes", resourceCulture);
            }
        }
        
        public static string CustomCode {
            get {
                return ResourceManager.GetString("CustomCode", resourceCulture);
            }
        }
        
        public static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        public static string Date_and_Time {
            get {
                return ResourceManager.GetString("Date_and_Time", resourceCulture);
            }
        }
        
        public static string Date_Time {
            get {
                return ResourceManager.GetString("Date_Time", resourceCulture);
            }
        }
        
        public static string Deactivation_Complete {
            get {
                return ResourceManager.GetString("Deactivation_Complete", resourceCulture);
            }
        }
        
        public static string Debug {
            get {
                return ResourceManager.GetString("Debug", resourceCulture);
            }
        }
        
        public static string define_a_specific_location_ins {
            get {
                return ResourceManager.GetString("define_a_specific_location_ins", resourceCulture);
            }
        }
        
        public static string Delete_Code {
            get {
                return ResourceManager.GetString("Delete_Code", resourceCulture);
            }
        }
        
        public static string Delete_File {
            get {
                return ResourceManager.GetString("Delete_File", resourceCulture);
            }
        }
        
        public static string Delete_Folder {
            get {
                return ResourceManager.GetString("Delete_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap delete_icon {
            get {
                object obj = ResourceManager.GetObject("delete_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Delete_Row {
            get {
                return ResourceManager.GetString("Delete_Row", resourceCulture);
            }
        }
        
        public static string Description_will_be_commented_ {
            get {
                return ResourceManager.GetString("Description_will_be_commented_", resourceCulture);
            }
        }
        
        public static string Developer {
            get {
                return ResourceManager.GetString("Developer", resourceCulture);
            }
        }
        
        public static string Display_a_message_box_after_co {
            get {
                return ResourceManager.GetString("Display_a_message_box_after_co", resourceCulture);
            }
        }
        
        public static string Do_not_select_a_root_drive_Ple {
            get {
                return ResourceManager.GetString("Do_not_select_a_root_drive_Ple", resourceCulture);
            }
        }
        
        public static string Do_you_want_to_replace_the_Cus {
            get {
                return ResourceManager.GetString("Do_you_want_to_replace_the_Cus", resourceCulture);
            }
        }
        
        public static string Do_you_want_to_save_changes {
            get {
                return ResourceManager.GetString("Do_you_want_to_save_changes", resourceCulture);
            }
        }
        
        public static string Document {
            get {
                return ResourceManager.GetString("Document", resourceCulture);
            }
        }
        
        public static string Does_not_populate_array {
            get {
                return ResourceManager.GetString("Does_not_populate_array", resourceCulture);
            }
        }
        
        public static string Does_your_firewall_display_a_p {
            get {
                return ResourceManager.GetString("Does_your_firewall_display_a_p", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap down_arrow {
            get {
                object obj = ResourceManager.GetObject("down_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap down_arrow_disable {
            get {
                object obj = ResourceManager.GetObject("down_arrow_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Dynamic_Arrays_can_be_resized_ {
            get {
                return ResourceManager.GetString("Dynamic_Arrays_can_be_resized_", resourceCulture);
            }
        }
        
        public static string each_criteria_lines_up_with_th {
            get {
                return ResourceManager.GetString("each_criteria_lines_up_with_th", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string Email_Handling {
            get {
                return ResourceManager.GetString("Email_Handling", resourceCulture);
            }
        }
        
        public static string Email_Send {
            get {
                return ResourceManager.GetString("Email_Send", resourceCulture);
            }
        }
        
        public static string Enter_output_range {
            get {
                return ResourceManager.GetString("Enter_output_range", resourceCulture);
            }
        }
        
        public static string Erron_While_Importing {
            get {
                return ResourceManager.GetString("Erron_While_Importing", resourceCulture);
            }
        }
        
        public static string Error_during_loading_the_xml_f {
            get {
                return ResourceManager.GetString("Error_during_loading_the_xml_f", resourceCulture);
            }
        }
        
        public static string Error_Loading_Custom_Code {
            get {
                return ResourceManager.GetString("Error_Loading_Custom_Code", resourceCulture);
            }
        }
        
        public static string Error_loading_custom_code0 {
            get {
                return ResourceManager.GetString("Error_loading_custom_code0", resourceCulture);
            }
        }
        
        public static string Error_on_loading_custom_code {
            get {
                return ResourceManager.GetString("Error_on_loading_custom_code", resourceCulture);
            }
        }
        
        public static string Error_saving_custom_code {
            get {
                return ResourceManager.GetString("Error_saving_custom_code", resourceCulture);
            }
        }
        
        public static string Error_saving_custom_code0 {
            get {
                return ResourceManager.GetString("Error_saving_custom_code0", resourceCulture);
            }
        }
        
        public static string Error_while_importing_the_cust {
            get {
                return ResourceManager.GetString("Error_while_importing_the_cust", resourceCulture);
            }
        }
        
        public static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        public static string Events_are_triggers_that_cause {
            get {
                return ResourceManager.GetString("Events_are_triggers_that_cause", resourceCulture);
            }
        }
        
        public static string Every_time_code_runs_Loops_thr {
            get {
                return ResourceManager.GetString("Every_time_code_runs_Loops_thr", resourceCulture);
            }
        }
        
        public static string Example {
            get {
                return ResourceManager.GetString("Example", resourceCulture);
            }
        }
        
        public static string Examples_include_opening_a_wor {
            get {
                return ResourceManager.GetString("Examples_include_opening_a_wor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap excel {
            get {
                object obj = ResourceManager.GetObject("excel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Excel_files_only_or_Excel_and_ {
            get {
                return ResourceManager.GetString("Excel_files_only_or_Excel_and_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap exclamation {
            get {
                object obj = ResourceManager.GetObject("exclamation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Exists_duplicate_names_Please_ {
            get {
                return ResourceManager.GetString("Exists_duplicate_names_Please_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Expander_Collapsed16 {
            get {
                object obj = ResourceManager.GetObject("Expander_Collapsed16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Expander_Expanded16 {
            get {
                object obj = ResourceManager.GetObject("Expander_Expanded16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        public static string Export_Files {
            get {
                return ResourceManager.GetString("Export_Files", resourceCulture);
            }
        }
        
        public static string Export_Files0 {
            get {
                return ResourceManager.GetString("Export_Files0", resourceCulture);
            }
        }
        
        public static string F_xs {
            get {
                return ResourceManager.GetString("F_xs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fdb_browser {
            get {
                object obj = ResourceManager.GetObject("fdb_browser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fdb_file {
            get {
                object obj = ResourceManager.GetObject("fdb_file", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fdb_folder {
            get {
                object obj = ResourceManager.GetObject("fdb_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fdb_save {
            get {
                object obj = ResourceManager.GetObject("fdb_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap fdb_title {
            get {
                object obj = ResourceManager.GetObject("fdb_title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        public static string File_name_already_exists_pleas {
            get {
                return ResourceManager.GetString("File_name_already_exists_pleas", resourceCulture);
            }
        }
        
        public static string File_Name_Edit {
            get {
                return ResourceManager.GetString("File_Name_Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap filedlg {
            get {
                object obj = ResourceManager.GetObject("filedlg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Files {
            get {
                return ResourceManager.GetString("Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        public static byte[] fm_links {
            get {
                object obj = ResourceManager.GetObject("fm_links", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static string Folder_Name_Edit {
            get {
                return ResourceManager.GetString("Folder_Name_Edit", resourceCulture);
            }
        }
        
        public static string Font {
            get {
                return ResourceManager.GetString("Font", resourceCulture);
            }
        }
    }
}
