namespace AlvaZo.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlvaZo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap add_note_32 {
            get {
                object obj = ResourceManager.GetObject("add_note_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap add_note_dark_32 {
            get {
                object obj = ResourceManager.GetObject("add_note_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap valmetra_launch_image_landscape {
            get {
                object obj = ResourceManager.GetObject("valmetra_launch_image_landscape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap alarm_settings_dark_32 {
            get {
                object obj = ResourceManager.GetObject("alarm_settings_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap alarms_32 {
            get {
                object obj = ResourceManager.GetObject("alarms_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap alarms_dark_32 {
            get {
                object obj = ResourceManager.GetObject("alarms_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap archive_folder_32 {
            get {
                object obj = ResourceManager.GetObject("archive_folder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap archive_folder_dark_32 {
            get {
                object obj = ResourceManager.GetObject("archive_folder_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap back_arrow_32 {
            get {
                object obj = ResourceManager.GetObject("back_arrow_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap back_arrow_dark_32 {
            get {
                object obj = ResourceManager.GetObject("back_arrow_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap baseline_shift_32 {
            get {
                object obj = ResourceManager.GetObject("baseline_shift_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap battery_100 {
            get {
                object obj = ResourceManager.GetObject("battery_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap battery_20 {
            get {
                object obj = ResourceManager.GetObject("battery_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap battery_40 {
            get {
                object obj = ResourceManager.GetObject("battery_40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap battery_60 {
            get {
                object obj = ResourceManager.GetObject("battery_60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap battery_80 {
            get {
                object obj = ResourceManager.GetObject("battery_80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bookmark_32 {
            get {
                object obj = ResourceManager.GetObject("bookmark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bookmark_dark_32 {
            get {
                object obj = ResourceManager.GetObject("bookmark_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp_start_32 {
            get {
                object obj = ResourceManager.GetObject("bp_start_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp_start_dark_32 {
            get {
                object obj = ResourceManager.GetObject("bp_start_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp_stop_32 {
            get {
                object obj = ResourceManager.GetObject("bp_stop_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bp_stop_dark_32 {
            get {
                object obj = ResourceManager.GetObject("bp_stop_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap checkbox_unchecked {
            get {
                object obj = ResourceManager.GetObject("checkbox_unchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close_32 {
            get {
                object obj = ResourceManager.GetObject("close_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close_dark_32 {
            get {
                object obj = ResourceManager.GetObject("close_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap close_red {
            get {
                object obj = ResourceManager.GetObject("close_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap co2_scale_32 {
            get {
                object obj = ResourceManager.GetObject("co2_scale_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap co2_start_32 {
            get {
                object obj = ResourceManager.GetObject("co2_start_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap co2_start_dark_32 {
            get {
                object obj = ResourceManager.GetObject("co2_start_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap co2_stop_32 {
            get {
                object obj = ResourceManager.GetObject("co2_stop_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap co2_stop_dark_32 {
            get {
                object obj = ResourceManager.GetObject("co2_stop_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap co2_sweep_32 {
            get {
                object obj = ResourceManager.GetObject("co2_sweep_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cog_32 {
            get {
                object obj = ResourceManager.GetObject("cog_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap cog_dark_32 {
            get {
                object obj = ResourceManager.GetObject("cog_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap connection_console_dark_32 {
            get {
                object obj = ResourceManager.GetObject("connection_console_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap connection_console_dark_color_32 {
            get {
                object obj = ResourceManager.GetObject("connection_console_dark_color_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap contact_card_32 {
            get {
                object obj = ResourceManager.GetObject("contact_card_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap contact_card_dark_32 {
            get {
                object obj = ResourceManager.GetObject("contact_card_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap date_time_32 {
            get {
                object obj = ResourceManager.GetObject("date_time_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap date_time_dark_32 {
            get {
                object obj = ResourceManager.GetObject("date_time_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap download_32 {
            get {
                object obj = ResourceManager.GetObject("download_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap download_dark_32 {
            get {
                object obj = ResourceManager.GetObject("download_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ecg_32 {
            get {
                object obj = ResourceManager.GetObject("ecg_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap edit_32 {
            get {
                object obj = ResourceManager.GetObject("edit_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap edit_dark_32 {
            get {
                object obj = ResourceManager.GetObject("edit_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap exclamation_mark_32 {
            get {
                object obj = ResourceManager.GetObject("exclamation_mark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap exclamation_mark_icon_dark_32 {
            get {
                object obj = ResourceManager.GetObject("exclamation_mark_icon_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap export_pdf_32 {
            get {
                object obj = ResourceManager.GetObject("export_pdf_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap export_xml_32 {
            get {
                object obj = ResourceManager.GetObject("export_xml_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap file_download_32 {
            get {
                object obj = ResourceManager.GetObject("file_download_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap file_download_dark_32 {
            get {
                object obj = ResourceManager.GetObject("file_download_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap file_upload_32 {
            get {
                object obj = ResourceManager.GetObject("file_upload_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap file_upload_all_32 {
            get {
                object obj = ResourceManager.GetObject("file_upload_all_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap file_upload_all_dark_32 {
            get {
                object obj = ResourceManager.GetObject("file_upload_all_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap file_upload_dark_32 {
            get {
                object obj = ResourceManager.GetObject("file_upload_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap find_32 {
            get {
                object obj = ResourceManager.GetObject("find_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap find_dark_32 {
            get {
                object obj = ResourceManager.GetObject("find_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap firmware_update_32 {
            get {
                object obj = ResourceManager.GetObject("firmware_update_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap folder_32 {
            get {
                object obj = ResourceManager.GetObject("folder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap forward_arrow_32 {
            get {
                object obj = ResourceManager.GetObject("forward_arrow_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap forward_arrow_dark_32 {
            get {
                object obj = ResourceManager.GetObject("forward_arrow_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap fullscreen {
            get {
                object obj = ResourceManager.GetObject("fullscreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap gcs_32 {
            get {
                object obj = ResourceManager.GetObject("gcs_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap gcs_dark_32 {
            get {
                object obj = ResourceManager.GetObject("gcs_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap green_device_bg_black {
            get {
                object obj = ResourceManager.GetObject("green_device_bg_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap green_device_bg_white {
            get {
                object obj = ResourceManager.GetObject("green_device_bg_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap group_settings_dark_32 {
            get {
                object obj = ResourceManager.GetObject("group_settings_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap groups_32 {
            get {
                object obj = ResourceManager.GetObject("groups_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap groups_dark_32 {
            get {
                object obj = ResourceManager.GetObject("groups_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap hide_remotes_32 {
            get {
                object obj = ResourceManager.GetObject("hide_remotes_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap historical_view_32 {
            get {
                object obj = ResourceManager.GetObject("historical_view_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap hl7 {
            get {
                object obj = ResourceManager.GetObject("hl7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap list_down_32 {
            get {
                object obj = ResourceManager.GetObject("list_down_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap list_down_dark_32 {
            get {
                object obj = ResourceManager.GetObject("list_down_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap list_up_32 {
            get {
                object obj = ResourceManager.GetObject("list_up_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap list_up_dark_32 {
            get {
                object obj = ResourceManager.GetObject("list_up_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap live_view_32 {
            get {
                object obj = ResourceManager.GetObject("live_view_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap load {
            get {
                object obj = ResourceManager.GetObject("load", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap login_dark_32 {
            get {
                object obj = ResourceManager.GetObject("login_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap logout_dark_32 {
            get {
                object obj = ResourceManager.GetObject("logout_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap merge_files_32 {
            get {
                object obj = ResourceManager.GetObject("merge_files_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap merge_files_dark_32 {
            get {
                object obj = ResourceManager.GetObject("merge_files_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minicap_gas_comp_32 {
            get {
                object obj = ResourceManager.GetObject("minicap_gas_comp_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minicap_gas_comp_dark_32 {
            get {
                object obj = ResourceManager.GetObject("minicap_gas_comp_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minicap_settings_32 {
            get {
                object obj = ResourceManager.GetObject("minicap_settings_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minicap_settings_dark_32 {
            get {
                object obj = ResourceManager.GetObject("minicap_settings_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap minimize_button {
            get {
                object obj = ResourceManager.GetObject("minimize_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap multi_view_32 {
            get {
                object obj = ResourceManager.GetObject("multi_view_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap no_upload_32 {
            get {
                object obj = ResourceManager.GetObject("no_upload_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap plugin_32 {
            get {
                object obj = ResourceManager.GetObject("plugin_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap power_save_dark_32 {
            get {
                object obj = ResourceManager.GetObject("power_save_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap power_saving_32 {
            get {
                object obj = ResourceManager.GetObject("power_saving_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap print_32 {
            get {
                object obj = ResourceManager.GetObject("print_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap print_dark_32 {
            get {
                object obj = ResourceManager.GetObject("print_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap question_mark_dark_32 {
            get {
                object obj = ResourceManager.GetObject("question_mark_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap red_device_bg_black {
            get {
                object obj = ResourceManager.GetObject("red_device_bg_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap red_device_bg_white {
            get {
                object obj = ResourceManager.GetObject("red_device_bg_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap refresh_list_32 {
            get {
                object obj = ResourceManager.GetObject("refresh_list_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap rename_32 {
            get {
                object obj = ResourceManager.GetObject("rename_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap rename_dark_32 {
            get {
                object obj = ResourceManager.GetObject("rename_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap reset_password_dark_32 {
            get {
                object obj = ResourceManager.GetObject("reset_password_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap reset_passwords_32 {
            get {
                object obj = ResourceManager.GetObject("reset_passwords_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap resp_32 {
            get {
                object obj = ResourceManager.GetObject("resp_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap resp_dark_32 {
            get {
                object obj = ResourceManager.GetObject("resp_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap restore_down {
            get {
                object obj = ResourceManager.GetObject("restore_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap rotate_icon_32 {
            get {
                object obj = ResourceManager.GetObject("rotate_icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap rotate_icon_dark_32 {
            get {
                object obj = ResourceManager.GetObject("rotate_icon_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_connected_32 {
            get {
                object obj = ResourceManager.GetObject("server_connected_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_connected_blue_32 {
            get {
                object obj = ResourceManager.GetObject("server_connected_blue_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_connected_dark_32 {
            get {
                object obj = ResourceManager.GetObject("server_connected_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_enabled_connected_blue_32 {
            get {
                object obj = ResourceManager.GetObject("server_enabled_connected_blue_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_enabled_dark_32 {
            get {
                object obj = ResourceManager.GetObject("server_enabled_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_not_connected_32 {
            get {
                object obj = ResourceManager.GetObject("server_not_connected_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap server_not_connected_dark_32 {
            get {
                object obj = ResourceManager.GetObject("server_not_connected_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap show_remote_device_dark_32 {
            get {
                object obj = ResourceManager.GetObject("show_remote_device_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap snap_image_32 {
            get {
                object obj = ResourceManager.GetObject("snap_image_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap snap_image_dark_32 {
            get {
                object obj = ResourceManager.GetObject("snap_image_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap temp_32 {
            get {
                object obj = ResourceManager.GetObject("temp_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap temp_alarms_dark_32 {
            get {
                object obj = ResourceManager.GetObject("temp_alarms_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap temp_dark_32 {
            get {
                object obj = ResourceManager.GetObject("temp_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap temp_settings_dark_32 {
            get {
                object obj = ResourceManager.GetObject("temp_settings_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap temp_unit_switch {
            get {
                object obj = ResourceManager.GetObject("temp_unit_switch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap top_header_logo {
            get {
                object obj = ResourceManager.GetObject("top_header_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap trash_32 {
            get {
                object obj = ResourceManager.GetObject("trash_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap trash_dark_32 {
            get {
                object obj = ResourceManager.GetObject("trash_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap trend_arrow_down_32 {
            get {
                object obj = ResourceManager.GetObject("trend_arrow_down_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap trend_arrow_right_32 {
            get {
                object obj = ResourceManager.GetObject("trend_arrow_right_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap trend_arrow_up_32 {
            get {
                object obj = ResourceManager.GetObject("trend_arrow_up_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap unarchive_folder_32 {
            get {
                object obj = ResourceManager.GetObject("unarchive_folder_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap unarchive_folder_dark_32 {
            get {
                object obj = ResourceManager.GetObject("unarchive_folder_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap upload_32 {
            get {
                object obj = ResourceManager.GetObject("upload_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap upload_dark_32 {
            get {
                object obj = ResourceManager.GetObject("upload_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap upload_file_32 {
            get {
                object obj = ResourceManager.GetObject("upload_file_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap upload_file_dark_32 {
            get {
                object obj = ResourceManager.GetObject("upload_file_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap usb_32 {
            get {
                object obj = ResourceManager.GetObject("usb_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap users_dark_32 {
            get {
                object obj = ResourceManager.GetObject("users_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap view_images_32 {
            get {
                object obj = ResourceManager.GetObject("view_images_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap view_images_dark_32 {
            get {
                object obj = ResourceManager.GetObject("view_images_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap view_select_32 {
            get {
                object obj = ResourceManager.GetObject("view_select_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap warning_32 {
            get {
                object obj = ResourceManager.GetObject("warning_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap warning_dark_32 {
            get {
                object obj = ResourceManager.GetObject("warning_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap warning_yellow_32 {
            get {
                object obj = ResourceManager.GetObject("warning_yellow_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap white_device_bg_black {
            get {
                object obj = ResourceManager.GetObject("white_device_bg_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wicap_calibration_32 {
            get {
                object obj = ResourceManager.GetObject("wicap_calibration_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wicap_calibration_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wicap_calibration_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wicap_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wicap_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wicap_setting_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wicap_setting_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wifi_setting_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wifi_setting_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wisync_32 {
            get {
                object obj = ResourceManager.GetObject("wisync_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wisync_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wisync_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wisync_security_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wisync_security_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wvsm_32 {
            get {
                object obj = ResourceManager.GetObject("wvsm_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wvsm_alarms_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wvsm_alarms_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wvsm_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wvsm_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wvsm_device_key_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wvsm_device_key_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wvsm_security_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wvsm_security_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap wvsm_wifi_icon_dark_32 {
            get {
                object obj = ResourceManager.GetObject("wvsm_wifi_icon_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap yellow_device_bg_black {
            get {
                object obj = ResourceManager.GetObject("yellow_device_bg_black", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap yellow_device_bg_white {
            get {
                object obj = ResourceManager.GetObject("yellow_device_bg_white", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap zero_co2_32 {
            get {
                object obj = ResourceManager.GetObject("zero_co2_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap zero_co2_dark_32 {
            get {
                object obj = ResourceManager.GetObject("zero_co2_dark_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap zoom_in_32 {
            get {
                object obj = ResourceManager.GetObject("zoom_in_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap zoom_out_32 {
            get {
                object obj = ResourceManager.GetObject("zoom_out_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
