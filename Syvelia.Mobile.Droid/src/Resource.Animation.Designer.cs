#pragma warning disable 1591

namespace Syvelia.Mobile.Droid {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.0.99")]
	public partial class Resource {
		
		public partial class Animation {
			
			// aapt resource value: 0x7F050000
			public const int abc_fade_in = 2130771968;
			
			// aapt resource value: 0x7F050001
			public const int abc_fade_out = 2130771969;
			
			// aapt resource value: 0x7F050002
			public const int abc_grow_fade_in_from_bottom = 2130771970;
			
			// aapt resource value: 0x7F050003
			public const int abc_popup_enter = 2130771971;
			
			// aapt resource value: 0x7F050004
			public const int abc_popup_exit = 2130771972;
			
			// aapt resource value: 0x7F050005
			public const int abc_shrink_fade_out_from_bottom = 2130771973;
			
			// aapt resource value: 0x7F050006
			public const int abc_slide_in_bottom = 2130771974;
			
			// aapt resource value: 0x7F050007
			public const int abc_slide_in_top = 2130771975;
			
			// aapt resource value: 0x7F050008
			public const int abc_slide_out_bottom = 2130771976;
			
			// aapt resource value: 0x7F050009
			public const int abc_slide_out_top = 2130771977;
			
			// aapt resource value: 0x7F05000A
			public const int abc_tooltip_enter = 2130771978;
			
			// aapt resource value: 0x7F05000B
			public const int abc_tooltip_exit = 2130771979;
			
			// aapt resource value: 0x7F05000C
			public const int btn_checkbox_indeterminate_to_checked_box_inner_merged_animation = 2130771980;
			
			// aapt resource value: 0x7F05000D
			public const int btn_checkbox_indeterminate_to_checked_box_outer_merged_animation = 2130771981;
			
			// aapt resource value: 0x7F05000E
			public const int btn_checkbox_indeterminate_to_checked_icon_null_animation = 2130771982;
			
			// aapt resource value: 0x7F05000F
			public const int btn_checkbox_to_checked_box_inner_merged_animation = 2130771983;
			
			// aapt resource value: 0x7F050010
			public const int btn_checkbox_to_checked_box_outer_merged_animation = 2130771984;
			
			// aapt resource value: 0x7F050011
			public const int btn_checkbox_to_checked_icon_null_animation = 2130771985;
			
			// aapt resource value: 0x7F050012
			public const int btn_checkbox_to_indeterminate_from_checked_box_inner_merged_animation = 2130771986;
			
			// aapt resource value: 0x7F050013
			public const int btn_checkbox_to_indeterminate_from_checked_icon_null_animation = 2130771987;
			
			// aapt resource value: 0x7F050014
			public const int btn_checkbox_to_indeterminate_from_unchecked_box_inner_merged_animation = 2130771988;
			
			// aapt resource value: 0x7F050015
			public const int btn_checkbox_to_indeterminate_from_unchecked_box_outer_merged_animation = 2130771989;
			
			// aapt resource value: 0x7F050016
			public const int btn_checkbox_to_indeterminate_from_unchecked_icon_null_animation = 2130771990;
			
			// aapt resource value: 0x7F050017
			public const int btn_checkbox_to_unchecked_box_inner_merged_animation = 2130771991;
			
			// aapt resource value: 0x7F050018
			public const int btn_checkbox_to_unchecked_check_path_merged_animation = 2130771992;
			
			// aapt resource value: 0x7F050019
			public const int btn_checkbox_to_unchecked_from_indeterminate_box_inner_merged_animation = 2130771993;
			
			// aapt resource value: 0x7F05001A
			public const int btn_checkbox_to_unchecked_from_indeterminate_check_path_merged_animation = 2130771994;
			
			// aapt resource value: 0x7F05001B
			public const int btn_checkbox_to_unchecked_from_indeterminate_icon_null_animation = 2130771995;
			
			// aapt resource value: 0x7F05001C
			public const int btn_checkbox_to_unchecked_icon_null_animation = 2130771996;
			
			// aapt resource value: 0x7F05001D
			public const int btn_radio_to_off_mtrl_dot_group_animation = 2130771997;
			
			// aapt resource value: 0x7F05001E
			public const int btn_radio_to_off_mtrl_ring_outer_animation = 2130771998;
			
			// aapt resource value: 0x7F05001F
			public const int btn_radio_to_off_mtrl_ring_outer_path_animation = 2130771999;
			
			// aapt resource value: 0x7F050020
			public const int btn_radio_to_on_mtrl_dot_group_animation = 2130772000;
			
			// aapt resource value: 0x7F050021
			public const int btn_radio_to_on_mtrl_ring_outer_animation = 2130772001;
			
			// aapt resource value: 0x7F050022
			public const int btn_radio_to_on_mtrl_ring_outer_path_animation = 2130772002;
			
			// aapt resource value: 0x7F050023
			public const int design_bottom_sheet_slide_in = 2130772003;
			
			// aapt resource value: 0x7F050024
			public const int design_bottom_sheet_slide_out = 2130772004;
			
			// aapt resource value: 0x7F050025
			public const int design_snackbar_in = 2130772005;
			
			// aapt resource value: 0x7F050026
			public const int design_snackbar_out = 2130772006;
			
			// aapt resource value: 0x7F050027
			public const int EnterFromLeft = 2130772007;
			
			// aapt resource value: 0x7F050028
			public const int EnterFromRight = 2130772008;
			
			// aapt resource value: 0x7F050029
			public const int ExitToLeft = 2130772009;
			
			// aapt resource value: 0x7F05002A
			public const int ExitToRight = 2130772010;
			
			// aapt resource value: 0x7F05002B
			public const int fragment_fast_out_extra_slow_in = 2130772011;
			
			// aapt resource value: 0x7F05002C
			public const int mtrl_bottom_sheet_slide_in = 2130772012;
			
			// aapt resource value: 0x7F05002D
			public const int mtrl_bottom_sheet_slide_out = 2130772013;
			
			// aapt resource value: 0x7F05002E
			public const int mtrl_card_lowers_interpolator = 2130772014;
			
			// aapt resource value: 0x7F05002F
			public const int nav_default_enter_anim = 2130772015;
			
			// aapt resource value: 0x7F050030
			public const int nav_default_exit_anim = 2130772016;
			
			// aapt resource value: 0x7F050031
			public const int nav_default_pop_enter_anim = 2130772017;
			
			// aapt resource value: 0x7F050032
			public const int nav_default_pop_exit_anim = 2130772018;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Animator {
			
			// aapt resource value: 0x7F060000
			public const int design_appbar_state_list_animator = 2130837504;
			
			// aapt resource value: 0x7F060001
			public const int design_fab_hide_motion_spec = 2130837505;
			
			// aapt resource value: 0x7F060002
			public const int design_fab_show_motion_spec = 2130837506;
			
			// aapt resource value: 0x7F060003
			public const int fragment_close_enter = 2130837507;
			
			// aapt resource value: 0x7F060004
			public const int fragment_close_exit = 2130837508;
			
			// aapt resource value: 0x7F060005
			public const int fragment_fade_enter = 2130837509;
			
			// aapt resource value: 0x7F060006
			public const int fragment_fade_exit = 2130837510;
			
			// aapt resource value: 0x7F060007
			public const int fragment_open_enter = 2130837511;
			
			// aapt resource value: 0x7F060008
			public const int fragment_open_exit = 2130837512;
			
			// aapt resource value: 0x7F060009
			public const int linear_indeterminate_line1_head_interpolator = 2130837513;
			
			// aapt resource value: 0x7F06000A
			public const int linear_indeterminate_line1_tail_interpolator = 2130837514;
			
			// aapt resource value: 0x7F06000B
			public const int linear_indeterminate_line2_head_interpolator = 2130837515;
			
			// aapt resource value: 0x7F06000C
			public const int linear_indeterminate_line2_tail_interpolator = 2130837516;
			
			// aapt resource value: 0x7F06000D
			public const int mtrl_btn_state_list_anim = 2130837517;
			
			// aapt resource value: 0x7F06000E
			public const int mtrl_btn_unelevated_state_list_anim = 2130837518;
			
			// aapt resource value: 0x7F06000F
			public const int mtrl_card_state_list_anim = 2130837519;
			
			// aapt resource value: 0x7F060010
			public const int mtrl_chip_state_list_anim = 2130837520;
			
			// aapt resource value: 0x7F060011
			public const int mtrl_extended_fab_change_size_collapse_motion_spec = 2130837521;
			
			// aapt resource value: 0x7F060012
			public const int mtrl_extended_fab_change_size_expand_motion_spec = 2130837522;
			
			// aapt resource value: 0x7F060013
			public const int mtrl_extended_fab_hide_motion_spec = 2130837523;
			
			// aapt resource value: 0x7F060014
			public const int mtrl_extended_fab_show_motion_spec = 2130837524;
			
			// aapt resource value: 0x7F060015
			public const int mtrl_extended_fab_state_list_animator = 2130837525;
			
			// aapt resource value: 0x7F060016
			public const int mtrl_fab_hide_motion_spec = 2130837526;
			
			// aapt resource value: 0x7F060017
			public const int mtrl_fab_show_motion_spec = 2130837527;
			
			// aapt resource value: 0x7F060018
			public const int mtrl_fab_transformation_sheet_collapse_spec = 2130837528;
			
			// aapt resource value: 0x7F060019
			public const int mtrl_fab_transformation_sheet_expand_spec = 2130837529;
			
			// aapt resource value: 0x7F06001A
			public const int nav_default_enter_anim = 2130837530;
			
			// aapt resource value: 0x7F06001B
			public const int nav_default_exit_anim = 2130837531;
			
			// aapt resource value: 0x7F06001C
			public const int nav_default_pop_enter_anim = 2130837532;
			
			// aapt resource value: 0x7F06001D
			public const int nav_default_pop_exit_anim = 2130837533;
			
			static Animator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator() {
			}
		}
	}
}
#pragma warning restore 1591
