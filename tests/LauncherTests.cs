/*
 * Drives the launcher's main form in-process against a local update server. Each test gets a fresh
 * temporary game folder as the current directory, plus a Python server process serving a site
 * folder. It also gets a default web proxy aimed at that server, so requests for the fixed
 * download URL reach it. Tests publish a files.xml through Update, create the form through the
 * application class, and pump window messages until a condition on the form or the log holds.
 * Parallelization is off because tests share the process-wide current directory, proxy, settings
 * and registry.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Diablo_Launcher.Tests {
	
	using System.IO;
	using Diablo_Launcher.My;
	using Xunit;
	
	
	/// <summary>
	/// One test a job of the launcher, through Form1 as the application creates it, each in a game folder of
	/// its own and with the update server stand-in from stubs/ serving a folder that the test writes.
	/// </summary>
	public class LauncherTests : System.IDisposable {
		
		/// <summary>
		/// Per-user key whose BNETIP value decides whether realm.reg is imported; the realm test
		/// sets that value and deletes it again.
		/// </summary>
		private const string RealmKey = "HKEY_CURRENT_USER\\Software\\Blizzard Entertainment\\Diablo II";
		/// <summary>
		/// Requests for this host reach the local server through the default proxy set in the
		/// constructor, so the path after the host maps into the site folder.
		/// </summary>
		private const string Url = "http://www.realm-portal.example/downloads/";
		/// <summary>
		/// Four levels up from the test output folder; holds the executables, realm.reg and the
		/// server script that the constructor copies or runs.
		/// </summary>
		private static readonly string Stubs = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
		
		/// <summary>
		/// Restored in Dispose, because the constructor moves the process into the game folder.
		/// </summary>
		private readonly string startDirectory = System.Environment.CurrentDirectory;
		/// <summary>
		/// A new GUID-named folder for each test instance; xUnit creates one instance per test, so
		/// no test sees another's files.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "launcher-test-" + System.Guid.NewGuid().ToString("N"));
		private readonly System.Diagnostics.Process server;
		
		/// <summary>
		/// The application class, with its main form handed out.
		/// </summary>
		private class TestApplication : MyApplication {
			/// <summary>
			/// OnCreateMainForm is protected, so this subclass exposes it. It sets MainForm without
			/// running an application loop, which is why tests pump events themselves.
			/// </summary>
			internal Form1 CreateMainForm() {
				this.OnCreateMainForm();
				return (Form1)this.MainForm;
			}
		}
		
		/// <summary>
		/// Lays out the game folder with realm.reg and the game and regedit stand-ins, and starts the update server.
		/// </summary>
		public LauncherTests() {
			// Every later relative path resolves against the game folder once it is current,
			// including the launcher's log and downloads.
			Directory.CreateDirectory(Path.Combine(this.root, "site/downloads"));
			Directory.CreateDirectory(Path.Combine(this.root, "game"));
			System.Environment.CurrentDirectory = Path.Combine(this.root, "game");
			File.Copy(Path.Combine(Stubs, "Diablo II.exe"), "Diablo II.exe");
			File.Copy(Path.Combine(Stubs, "regedit.exe"), "regedit.exe");
			File.Copy(Path.Combine(Stubs, "downloads/realm.reg"), "realm.reg");
			// The script gets the site folder as its root and prints its port as the first line of
			// standard output.
			System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("python3", "\"" + Path.Combine(Stubs, "update_server.py") + "\" \"" + Path.Combine(this.root, "site") + "\"");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			this.server = System.Diagnostics.Process.Start(psi);
			// ReadLine blocks until the port arrives, so the server is listening before any
			// request; all WebRequest traffic then goes through it as a proxy.
			System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + this.server.StandardOutput.ReadLine());
		}
		
		public void Dispose() {
			// The server is killed first so it no longer runs from the folder being deleted. The
			// directory is restored before the delete because the current directory lies inside
			// root.
			this.server.Kill();
			System.Environment.CurrentDirectory = this.startDirectory;
			Directory.Delete(this.root, true);
		}
		
		/// <summary>
		/// Writes a file that the update server serves under downloads/.
		/// </summary>
		private void Serve(string name, string content) {
			File.WriteAllText(Path.Combine(this.root, "site/downloads", name), content);
		}
		
		/// <summary>
		/// The files.xml entry of a served file, with its crc unless crc is null.
		/// </summary>
		private static string Entry(string name, string crc) {
			// Example: Entry("a.txt", null) gives a file element named a.txt whose url is Url
			// followed by a.txt. The name goes in unescaped, so a test can list ../x.
			return "  <file name=\"" + name + "\"" + (crc == null ? "" : " crc=\"" + crc + "\"") + ">\n    <url>" + Url + name + "</url>\n  </file>\n";
		}
		
		/// <summary>
		/// Serves files.xml with the given entries, then shows the main form until the condition holds.
		/// </summary>
		private Form1 Update(System.Func<Form1, bool> done, params string[] entries) {
			// files.xml is rewritten before each form is created, so every call checks against
			// exactly the entries given here.
			this.Serve("files.xml", "<files>\n" + string.Concat(entries) + "</files>\n");
			// Deleting the log keeps Log() and the done condition from matching lines written by
			// an earlier form in the same test.
			File.Delete("laucnher_log.txt");
			Form1 form = new TestApplication().CreateMainForm();
			form.Show();
			WaitFor(() => done(form), 30);
			return form;
		}
		
		/// <summary>
		/// Pumps the window events until the condition holds, or fails after the given seconds.
		/// </summary>
		private static void WaitFor(System.Func<bool> condition, int seconds) {
			System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
			while (!condition() && watch.Elapsed.TotalSeconds < seconds) {
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			// The condition is checked once more after the loop, so a timeout fails the test here
			// instead of returning quietly.
			Assert.True(condition());
		}
		
		/// <summary>
		/// Serves the next two requests from the served folder as a server does that sends no Content-Length,
		/// and returns the port.
		/// </summary>
		private int ServeWithoutLength() {
			// Port 0 lets the system pick a free port, which is read back from LocalEndpoint once
			// Start has bound it.
			System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			System.Threading.Thread thread = new System.Threading.Thread(() => {
				// Two connections are served and then the listener stops, matching the one test
				// that uses this: it lists a single file after files.xml.
				for (int i = 0; i < 2; i++) {
					using (System.Net.Sockets.TcpClient client = listener.AcceptTcpClient()) {
						StreamReader reader = new StreamReader(client.GetStream());
						// Through a proxy the request line carries the absolute URL, so only its
						// path is kept; /downloads/files.xml maps to
						// root/site/downloads/files.xml.
						string path = new System.Uri(reader.ReadLine().Split(' ')[1]).AbsolutePath;
						// Reads and drops the headers up to the blank line that ends them.
						while (!string.IsNullOrEmpty(reader.ReadLine())) {
						}
						// HTTP/1.0 with no Content-Length means the body ends when the using block
						// closes the connection.
						byte[] response = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\n\r\n" + File.ReadAllText(this.root + "/site" + path));
						client.GetStream().Write(response, 0, response.Length);
					}
				}
				listener.Stop();
			});
			// Background, so an accept that is never served does not keep the test process alive.
			thread.IsBackground = true;
			thread.Start();
			return ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
		}
		
		private static bool Ready(Form1 form) {
			// Play is enabled only after an update check that ended without error, which most
			// tests wait for.
			return form.playBtn.Enabled;
		}
		
		private static string Log() {
			// Returns empty while the log is missing or cannot be read, so a polled condition
			// simply tries again.
			try {
				return File.ReadAllText("laucnher_log.txt");
			} catch (IOException) {
				return "";
			}
		}
		
		[Fact]
		public void MainFormComesUpWithResourcesAndSettings() {
			// Saved settings load into the form, so the flag is cleared before the form is
			// created; Reload in finally discards this unsaved change.
			MySettings.Default.chkboxW = false;
			try {
				using (Form1 form = this.Update(Ready)) {
					Assert.Equal(new System.Drawing.Size(397, 137), form.PictureBox1.Image.Size);
					Assert.Equal(0, form.Icon.ToBitmap().GetPixel(8, 8).A);
					Assert.False(form.wChk.Checked);
					Assert.True(form.skipChk.Checked);
					Assert.False(form.nsChk.Checked);
					Assert.False(form.dfxChk.Checked);
				}
			} finally {
				MySettings.Default.Reload();
			}
		}
		
		[Fact]
		public void UpdateFetchesMissingAndOutdatedFiles() {
			// Serve creates no folders, so the nested path is made first; it also covers
			// data/old.txt.
			Directory.CreateDirectory(Path.Combine(this.root, "site/downloads/data/maps"));
			this.Serve("data/old.txt", "new old");
			this.Serve("same.txt", "same");
			Directory.CreateDirectory("data");
			File.WriteAllText("data/old.txt", "old");
			File.WriteAllText("same.txt", "same");
			this.Serve("data/maps/missing.txt", "new missing");
			// Covers three cases: a file missing locally, one whose local content differs from the
			// served file, and one equal to it.
			using (Form1 form = this.Update(Ready, Entry("data/maps/missing.txt", "5E93AB0B"), Entry("data/old.txt", "3500E839"), Entry("same.txt", "FC50F144"))) {
				Assert.Equal("Play", form.playBtn.Text);
			}
			Assert.Equal("new missing", File.ReadAllText("data/maps/missing.txt"));
			Assert.Equal("new old", File.ReadAllText("data/old.txt"));
			// The replaced file's earlier content is expected to be kept under tmp, at the same
			// relative path.
			Assert.Equal("old", File.ReadAllText("tmp/data/old.txt"));
			string log = Log();
			Assert.Contains("Searching for updates...", log);
			Assert.Contains("Downloading file ./data/maps/missing.txt from " + Url + "data/maps/missing.txt", log);
			Assert.Contains("Successfully downloaded file ./data/old.txt from " + Url + "data/old.txt", log);
			Assert.Contains("File same.txt is up-to-date", log);
			Assert.DoesNotContain("Downloading file same.txt", log);
			Assert.Contains("Finished checking 3 file(s) for updates", log);
			
			// A list with no whitespace between the elements
			File.Delete("data/old.txt");
			// The same entries with newlines and indentation removed, so parsing must not depend
			// on whitespace; old.txt was deleted first so it is checked again.
			using (Form1 form = this.Update(Ready, (Entry("data/old.txt", "3500E839") + Entry("same.txt", "FC50F144")).Replace("\n", "").Replace("  ", ""))) {
			}
			Assert.Contains("Finished checking 2 file(s) for updates", Log());
		}
		
		[Fact]
		public void UpdateErrorPaths() {
			System.Net.IWebProxy served = System.Net.WebRequest.DefaultWebProxy;
			// Loopback port 1 is expected to refuse connections, so fetching files.xml fails and
			// the form shows its error state.
			System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:1");
			using (Form1 form = this.Update(f => Log().Contains("An error occured checking for updates. Please try again later."))) {
				Assert.Equal("Error!", form.playBtn.Text);
			}
			System.Net.WebRequest.DefaultWebProxy = served;
			
			// The launcher in a process of its own, as the test host passes over an exception on another thread
			this.Serve("unsized.txt", "served");
			this.Serve("files.xml", "<files>\n" + Entry("unsized.txt", "AEB960A7") + "</files>\n");
			// Runs the built launcher under mono with http_proxy aimed at ServeWithoutLength, so
			// the file reply carries no Content-Length.
			System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Diablo_Launcher.exe") + "\"");
			psi.UseShellExecute = false;
			psi.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + this.ServeWithoutLength();
			using (System.Diagnostics.Process launcher = System.Diagnostics.Process.Start(psi)) {
				// Passes once checking finishes while the launcher still runs; an exit first would
				// mean the reply without a length ended it.
				WaitFor(() => launcher.HasExited || Log().Contains("Finished checking"), 30);
				Assert.False(launcher.HasExited);
				launcher.Kill();
			}
			// The body, read until the connection closed, is expected to be written in full.
			Assert.Equal("served", File.ReadAllText("unsized.txt"));
			
			this.Serve("bad.txt", "served");
			// The listed crc is expected not to match the served content, so the file is rejected
			// and Play stays disabled.
			using (Form1 form = this.Update(f => Log().Contains("Checksum of downloaded file (bad.txt) from " + Url + "bad.txt doesn't match"), Entry("bad.txt", "FB286A06"))) {
				Assert.False(form.playBtn.Enabled);
			}
			
			this.Serve("x", "served");
			// A name that leads out of the game folder is rejected before anything is written, as
			// the File.Exists check below confirms.
			using (Form1 form = this.Update(f => Log().Contains("invalid file name ../x."), Entry("../x", "AEB960A7"))) {
				Assert.False(form.playBtn.Enabled);
			}
			Assert.False(File.Exists("../x"));
			
			this.Serve("fetched.txt", "served");
			this.Serve("kept.txt", "served");
			File.WriteAllText("kept.txt", "kept");
			// With no crc, an existing file is kept whatever its content, and only a missing file
			// is downloaded.
			using (Form1 form = this.Update(Ready, Entry("fetched.txt", null), Entry("kept.txt", null))) {
			}
			Assert.Equal("served", File.ReadAllText("fetched.txt"));
			Assert.Equal("kept", File.ReadAllText("kept.txt"));
			Assert.Contains("Successfully downloaded file fetched.txt", Log());
			Assert.Contains("File kept.txt already exists, no need to download again.", Log());
		}
		
		[Fact]
		public void TmpIsClearedOnStart() {
			// Both the loose file and the nested folder under tmp must be gone after start.
			Directory.CreateDirectory("tmp/old");
			File.WriteAllText("tmp/stale.txt", "stale");
			File.WriteAllText("tmp/old/stale.txt", "stale");
			using (Form1 form = this.Update(Ready)) {
			}
			Assert.False(File.Exists("tmp/stale.txt"));
			Assert.False(File.Exists("tmp/old/stale.txt"));
		}
		
		[Fact]
		public void RealmRegIsImportedWhenTheRealmIsNotSet() {
			try {
				// With this BNETIP value the launcher is expected to run regedit on realm.reg; the
				// second half sets another value and expects no run.
				Microsoft.Win32.Registry.SetValue(RealmKey, "BNETIP", "127.0.0.1");
				using (Form1 form = this.Update(Ready)) {
				}
				// The regedit copy records its arguments. The expected import is silent, /s, with
				// the full path of realm.reg in the application folder.
				Assert.Equal("/s " + Path.Combine(MyProject.Application.Info.DirectoryPath, "realm.reg") + "\n", File.ReadAllText("regedit_args.txt"));
				
				File.Delete("regedit_args.txt");
				Microsoft.Win32.Registry.SetValue(RealmKey, "BNETIP", "203.0.113.136");
				using (Form1 form = this.Update(Ready)) {
				}
				Assert.False(File.Exists("regedit_args.txt"));
			} finally {
				// Removes the value this test set, so later runs do not inherit it.
				Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Blizzard Entertainment\\Diablo II", true).DeleteValue("BNETIP");
			}
		}
		
		/// <summary>
		/// Ticks the flags, clicks Play and returns the arguments that the game stand-in recorded.
		/// </summary>
		private string Play(bool w, bool ns, bool dfx) {
			// Deleted first, so the wait below only sees this run's arguments.
			File.Delete("game_args.txt");
			using (Form1 form = this.Update(Ready)) {
				form.wChk.Checked = w;
				form.nsChk.Checked = ns;
				form.dfxChk.Checked = dfx;
				// Clicking Play is expected to start the game and dispose the form.
				form.playBtn.PerformClick();
				Assert.True(form.IsDisposed);
			}
			WaitFor(() => File.Exists("game_args.txt"), 10);
			return File.ReadAllText("game_args.txt");
		}
		
		[Fact]
		public void PlayStartsTheGameWithTheTickedFlags() {
			try {
				// With only w ticked, the output is -w -res800 -nohide followed by -skiptobnet
				// from the saved skip flag. Ticking ns and 3dfx without w gives -skiptobnet -ns
				// -3dfx instead.
				Assert.Equal("-w -res800 -nohide -skiptobnet\n", this.Play(true, false, false));
				Assert.Equal("-skiptobnet -ns -3dfx\n", this.Play(false, true, true));
			} finally {
				MySettings.Default.Reload();
			}
			string layers = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers";
			// Play also writes a compatibility layer value under HKEY_LOCAL_MACHINE, keyed by the
			// full path of the game executable.
			Assert.Equal("~ DisableNXShowUI RUNASADMIN", Microsoft.Win32.Registry.GetValue(layers, System.Environment.CurrentDirectory + "\\Diablo II.exe", null));
		}
		
		[Fact]
		public void LaunchFlagsAreKept() {
			using (Form1 form = this.Update(Ready)) {
				form.dfxChk.Checked = true;
				// Ticking the box writes through to the shared settings at once.
				Assert.True(MySettings.Default.chkbox3dfx);
			}
			try {
				MySettings.Default.Save();
				// A new instance reads the stored settings, so true here shows Save persisted the
				// flag; finally clears it and saves again.
				Assert.True(new MySettings().chkbox3dfx);
			} finally {
				MySettings.Default.chkbox3dfx = false;
				MySettings.Default.Save();
			}
		}
		
		[Fact]
		public void GetCRC32() {
			// 9000 bytes of repeated digits; the second assertion shows a missing file gives an
			// empty string rather than an exception.
			File.WriteAllText("check.txt", string.Concat(System.Linq.Enumerable.Repeat("123456789", 1000)));
			using (Form1 form = new TestApplication().CreateMainForm()) {
				Assert.Equal("407589CF", form.GetCRC32("check.txt"));
				Assert.Equal("", form.GetCRC32("missing.txt"));
			}
		}
	}
}
