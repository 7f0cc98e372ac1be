namespace Diablo_Launcher.My.Resources {
	
	
	/// <summary>
	/// The project's resources.
	/// </summary>
	internal static class Resources {
		
		private static System.Resources.ResourceManager resourceMan = new System.Resources.ResourceManager("Diablo_Launcher.My_Project.Resources", typeof(Resources).Assembly);
		
		/// <summary>
		/// The banner shown at the top of the window.
		/// </summary>
		internal static System.Drawing.Bitmap banner {
			get {
				return (System.Drawing.Bitmap)resourceMan.GetObject("banner");
			}
		}
	}
}
