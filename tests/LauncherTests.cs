namespace Diablo_Launcher.Tests {
	
	using Diablo_Launcher.My;
	using Xunit;
	
	
	/// <summary>
	/// One test a job of the launcher, through Form1 as the application creates it.
	/// </summary>
	public class LauncherTests : System.IDisposable {
		
		private readonly string startDirectory = System.Environment.CurrentDirectory;
		
		/// <summary>
		/// Each test works in a game folder of its own.
		/// </summary>
		public LauncherTests() {
			string gameFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "launcher-test-" + System.Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(gameFolder);
			System.Environment.CurrentDirectory = gameFolder;
		}
		
		public void Dispose() {
			string gameFolder = System.Environment.CurrentDirectory;
			System.Environment.CurrentDirectory = this.startDirectory;
			System.IO.Directory.Delete(gameFolder, true);
		}
		
		/// <summary>
		/// The application class, with its main form handed out.
		/// </summary>
		private class TestApplication : MyApplication {
			internal Form1 CreateMainForm() {
				this.OnCreateMainForm();
				return (Form1)this.MainForm;
			}
		}
		
		/// <summary>
		/// Shows the form and pumps its events until the condition holds, or fails after 30 seconds.
		/// </summary>
		private static void ShowUntil(Form1 form, System.Func<bool> condition) {
			form.Show();
			System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
			while (!condition() && watch.Elapsed.TotalSeconds < 30) {
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			Assert.True(condition());
		}
		
		[Fact]
		public void MainFormComesUpWithResourcesAndSettings() {
			MySettings.Default.chkboxW = false;
			try {
				using (Form1 form = new TestApplication().CreateMainForm()) {
					System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:1");
					ShowUntil(form, () => form.playBtn.Text == "Error!");
					Assert.Equal(new System.Drawing.Size(397, 137), form.PictureBox1.Image.Size);
					Assert.NotNull(form.Icon);
					Assert.False(form.wChk.Checked);
					Assert.True(form.skipChk.Checked);
					Assert.False(form.nsChk.Checked);
					Assert.False(form.dfxChk.Checked);
				}
			} finally {
				MySettings.Default.chkboxW = true;
			}
		}
	}
}
