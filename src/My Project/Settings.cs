/*
 * Keeps four boolean launch flags in per-user application settings. Each property reads and writes
 * its value by key through the ApplicationSettingsBase indexer, so a change only lasts across runs
 * once Save is called.
 */
namespace Diablo_Launcher.My {
	
	
	/// <summary>
	/// The user settings that keep the launch flags between runs.
	/// </summary>
	internal sealed class MySettings : System.Configuration.ApplicationSettingsBase {
		
		/// <summary>
		/// A single synchronized instance is shared by every caller through Default;
		/// SettingsBase.Synchronized wraps it so that access from several threads is serialized.
		/// </summary>
		private static MySettings defaultInstance = (MySettings)System.Configuration.SettingsBase.Synchronized(new MySettings());
		
		/// <summary>
		/// The settings of this user.
		/// </summary>
		public static MySettings Default {
			get {
				return defaultInstance;
			}
		}
		
		/// <summary>
		/// Until the user saves another value, each flag holds its DefaultSettingValue. The indexer
		/// key repeats the property name, which is how ApplicationSettingsBase finds the stored
		/// value.
		/// </summary>
		[System.Configuration.UserScopedSetting]
		[System.Configuration.DefaultSettingValue("True")]
		public bool chkboxSkipToBnet {
			get {
				return (bool)this["chkboxSkipToBnet"];
			}
			set {
				this["chkboxSkipToBnet"] = value;
			}
		}
		
		[System.Configuration.UserScopedSetting]
		[System.Configuration.DefaultSettingValue("True")]
		public bool chkboxW {
			get {
				return (bool)this["chkboxW"];
			}
			set {
				this["chkboxW"] = value;
			}
		}
		
		[System.Configuration.UserScopedSetting]
		[System.Configuration.DefaultSettingValue("False")]
		public bool chkboxNs {
			get {
				return (bool)this["chkboxNs"];
			}
			set {
				this["chkboxNs"] = value;
			}
		}
		
		[System.Configuration.UserScopedSetting]
		[System.Configuration.DefaultSettingValue("False")]
		public bool chkbox3dfx {
			get {
				return (bool)this["chkbox3dfx"];
			}
			set {
				this["chkbox3dfx"] = value;
			}
		}
	}
}
