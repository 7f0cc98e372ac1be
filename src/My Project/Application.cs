namespace Diablo_Launcher.My {
	
	using System;
	
	
	/// <summary>
	/// The launcher's application class: it creates Form1 as the main form and saves the settings on shutdown.
	/// </summary>
	internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
		
		/// <summary>
		/// The entry point: runs the application.
		/// </summary>
		/// <param name="args">Command line arguments.</param>
		[STAThread]
		internal static void Main(string[] args) {
			MyProject.Application.Run(args);
		}
		
		/// <summary>
		/// Creates the main form.
		/// </summary>
		protected override void OnCreateMainForm() {
			this.MainForm = new Form1();
		}
		
		/// <summary>
		/// Saves the settings when the application shuts down.
		/// </summary>
		protected override void OnShutdown() {
			MySettings.Default.Save();
			base.OnShutdown();
		}
	}
	
	/// <summary>
	/// The My objects that the launcher uses.
	/// </summary>
	internal static class MyProject {
		
		/// <summary>
		/// The computer: file system and registry.
		/// </summary>
		internal static readonly Microsoft.VisualBasic.Devices.Computer Computer = new Microsoft.VisualBasic.Devices.Computer();
		
		/// <summary>
		/// The running application.
		/// </summary>
		internal static readonly MyApplication Application = new MyApplication();
	}
}
