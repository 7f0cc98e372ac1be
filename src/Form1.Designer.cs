namespace Diablo_Launcher {
	
	using System;
	
	
	/// <summary>
	/// The main form for the launcher application.
	/// </summary>
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public class Form1 : System.Windows.Forms.Form {
		
		/// <summary>
		/// Indicating whether an update is available.
		/// </summary>
		private bool updateAvailable;
		
		/// <summary>
		/// The error of the last finished download, or null.
		/// </summary>
		private Exception downloadError;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		#region Designer Control Declarations
		private System.Windows.Forms.PictureBox _PictureBox1;
		private System.Windows.Forms.Button _playBtn;
		private System.Windows.Forms.GroupBox _GroupBox3;
		private System.Windows.Forms.CheckBox _dfxChk;
		private System.Windows.Forms.CheckBox _nsChk;
		private System.Windows.Forms.CheckBox _txtChk;
		private System.Windows.Forms.CheckBox _directChk;
		private System.Windows.Forms.CheckBox _skipChk;
		private System.Windows.Forms.CheckBox _wChk;
		private System.Windows.Forms.Button _Button2;
		private System.Windows.Forms.Button _Button3;
		private System.Windows.Forms.Button _Button4;
		private System.Windows.Forms.Button _Button5;
		private System.Windows.Forms.ProgressBar _ProgressBar;
		private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;
		private System.Windows.Forms.ToolTip _ToolTip1;
		#endregion
		
		/// <summary>
		/// Constructor for the Form1 class.
		/// </summary>
		public Form1() {
			// Required for Windows Form Designer support
			this.Load += new System.EventHandler(this.Form1_Load);
			this.updateAvailable = false;
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Method to CRC32 check files.
		/// </summary>
		/// <param name="sFileName">Name of the file to check.</param>
		/// <returns>CRC32 representation of the file in string format.</returns>
		public string GetCRC32(string sFileName) {
			try {
				System.IO.FileStream fileStream = new System.IO.FileStream(sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, 8192);

				int crc = -1;
				byte[] buffer = new byte[4097];
				const int read_amount = 4096;
				int count = fileStream.Read(buffer, 0, read_amount);

				int[] crc_table = new int[257];
				const int poly = -306674912;

				for (int i = 0; i <= 255; i++) {
					int tmp = i;
					for (int j = 8; j >= 1; j--) {
						if ((tmp & 1) != 0) {
							tmp = (int)((uint)tmp >> 1);
							tmp ^= poly;
						} else {
							tmp = (int)((uint)tmp >> 1);
						}
					}

					crc_table[i] = tmp;
				}

				while (count > 0) {
					int crc_pos;
					for (int i = 0; i < count; i++) {
						crc_pos = crc & 0xFF ^ buffer[i];
						crc = (int)((uint)crc >> 8);
						crc ^= crc_table[crc_pos];
					}

					count = fileStream.Read(buffer, 0, read_amount);
				}

				fileStream.Close();

				return Microsoft.VisualBasic.Conversion.Hex(~crc);
			} catch (Exception) {
				return "";
			}
		}
		
		/// <summary>
		/// Event handler for the Load event of the Form1 class.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void Form1_Load(object sender, System.EventArgs e) {
			if (!Diablo_Launcher.My.MyProject.Computer.FileSystem.DirectoryExists("./tmp"))
				Diablo_Launcher.My.MyProject.Computer.FileSystem.CreateDirectory("./tmp");
			foreach (string fileEntry in Diablo_Launcher.My.MyProject.Computer.FileSystem.GetFiles("./tmp/", Microsoft.VisualBasic.FileIO.SearchOption.SearchAllSubDirectories, "*.*")) {
				try {
					Diablo_Launcher.My.MyProject.Computer.FileSystem.DeleteFile(fileEntry, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently, Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);
				} catch (Exception) {
				}
			}

			System.Threading.Thread thread = new System.Threading.Thread(UpdaterThread);
			thread.IsBackground = true;
			thread.Start();
		}
		
		/// <summary>
		/// Event handler for the Click event of the playBtn button.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void playBtn_Click(object sender, System.EventArgs e) {
			System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
			psi.FileName = "Diablo II.exe";
			try {
				Diablo_Launcher.My.MyProject.Computer.Registry.SetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers", Diablo_Launcher.My.MyProject.Computer.FileSystem.CurrentDirectory + "\\" + psi.FileName, "~ DisableNXShowUI RUNASADMIN");
			} catch (Exception) {
				Microsoft.VisualBasic.Interaction.MsgBox("You don't have the required admin rights. Run the launcher as admin and try again!");
				this.Close();
				return;
			}

			psi.Arguments = "";
			if (this.wChk.Checked)
				psi.Arguments = psi.Arguments + "-w -res800 -nohide ";
			if (this.skipChk.Checked) psi.Arguments = psi.Arguments + "-skiptobnet ";

			if (this.nsChk.Checked)
				psi.Arguments = psi.Arguments + "-ns ";
			if (this.dfxChk.Checked) psi.Arguments = psi.Arguments + "-3dfx ";

			this.Hide();
			System.Diagnostics.Process proc = new System.Diagnostics.Process();
			proc.StartInfo = psi;
			proc.Start();
			this.Close();
		}
		
		/// <summary>
		/// Event handler for the Click event of the PictureBox1 picture box.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void PictureBox1_Click(object sender, System.EventArgs e) {
			System.Diagnostics.Process.Start("http://www.realm-portal.example/index.php?page=home");
		}
		
		/// <summary>
		/// Event handler for the Click event of the Button2 button.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void Button2_Click(object sender, System.EventArgs e) {
			System.Diagnostics.Process.Start("http://www.realm-portal.example/forums/");
		}
		
		/// <summary>
		/// Event handler for the Click event of the Button3 button.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void Button3_Click(object sender, System.EventArgs e) {
			System.Diagnostics.Process.Start("http://www.realm-portal.example/index.php?page=the_laboratory");
		}
		
		/// <summary>
		/// Event handler for the Click event of the Button5 button.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void Button5_Click(object sender, System.EventArgs e) {
			System.Diagnostics.Process.Start("http://www.realm-portal.example/index.php?page=realm_rules");
		}
		
		/// <summary>
		/// Event handler for the Click event of the Button4 button.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void Button4_Click(object sender, System.EventArgs e) {
			System.Diagnostics.Process.Start("http://www.realm-portal.example/index.php?page=ranking");
		}
		
		/// <summary>
		/// Sets the enabled state of a control.
		/// </summary>
		/// <param name="ctrl">The control to set.</param>
		/// <param name="enabled">The enabled state.</param>
		private void SetEnabled(System.Windows.Forms.Control ctrl, bool enabled) {
			if (ctrl.InvokeRequired) {
				ctrl.Invoke(new SetEnabledDelegate(this.SetEnabled), ctrl, enabled);
			} else {
				ctrl.Enabled = enabled;
			}
		}
		
		/// <summary>
		/// Sets the text of a control.
		/// </summary>
		/// <param name="ctrl">The control to set.</param>
		/// <param name="text">The text to set.</param>
		private void SetText(System.Windows.Forms.Control ctrl, string text) {
			if (ctrl.InvokeRequired) {
				ctrl.Invoke(new SetTextDelegate(this.SetText), ctrl, text);
			} else {
				ctrl.Text = text;
			}
		}
		
		/// <summary>
		/// Writes a log entry into the log file.
		/// </summary>
		/// <param name="text">The text to log.</param>
		private void Log(string text) {
			using (System.IO.StreamWriter w = System.IO.File.AppendText("laucnher_log.txt")) {
				w.WriteLine("[" + Microsoft.VisualBasic.DateAndTime.TimeOfDay.ToString("HH:mm:ss") + "] " + text);
			}
		}
		
		/// <summary>
		/// Checks whether a path resolves to a location inside the launcher's working directory.
		/// </summary>
		/// <param name="path">The path to check.</param>
		/// <returns>True if the path stays inside the working directory.</returns>
		private static bool IsInsideWorkingDirectory(string path) {
			try {
				string baseDir = System.IO.Path.GetFullPath(".").TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
				string fullPath = System.IO.Path.GetFullPath(path);
				return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
			} catch (Exception) {
				return false;
			}
		}
		
		/// <summary>
		/// Sets the progress of the progress bar.
		/// </summary>
		/// <param name="progress">The progress value.</param>
		private void SetProgress(int progress) {
			if (ProgressBar.InvokeRequired) {
				ProgressBar.Invoke(new SetProgressDelegate(this.SetProgress), progress);
			} else {
				ProgressBar.Value = progress;
			}
		}
		
		/// <summary>
		/// Event handler for the ProgressChanged event of the downloads.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void Downloads_ProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e) {
			if (e.TotalBytesToReceive <= 0) return; // The server sent no length, so the progress is unknown
			this.SetProgress((int)((double)e.BytesReceived / e.TotalBytesToReceive * 100));
		}
		
		/// <summary>
		/// Event handler for the DownloadCompleted event of the downloads.
		/// </summary>
		/// <param name="sender">Source object of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void Downloads_DownloadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
			this.SetProgress(0);
			this.downloadError = e.Error;
			lock (e.UserState) { System.Threading.Monitor.Pulse(e.UserState); }
		}
		
		/// <summary>
		/// Thread method to update the launcher.
		/// </summary>
		private void UpdaterThread() {
			this.SetEnabled(this.playBtn, false);
			this.SetText(this.playBtn, "Updating...");

			this.Log("Searching for updates...");
			const string xmlFileName = "./tmp/files.xml";
			string xmlUrl = "http://www.realm-portal.example/downloads/files.xml";
			System.Net.WebClient downloads = new System.Net.WebClient();
			try {
				downloads.DownloadFile(xmlUrl, xmlFileName);
			} catch (Exception) {
				this.SetText(this.playBtn, "Error!");
				this.Log("An error occured checking for updates. Please try again later.");
				return;
			}

			System.Xml.XmlTextReader xmllist = new System.Xml.XmlTextReader(xmlFileName);
			xmllist.XmlResolver = null;

			bool restartRequired = false;
			int totalFiles = 0;
			while (xmllist.Read()) {
				switch (xmllist.NodeType) {
					case System.Xml.XmlNodeType.Element: // XML TAG
						if (xmllist.Name.Equals("file")) {
							// File name and CRC
							string fileName = "";
							string crcSum = "";
							bool requiredFile = false;

							if (xmllist.AttributeCount > 0) 
							while (xmllist.MoveToNextAttribute()) {
								if (xmllist.Name.Equals("name"))
									fileName = xmllist.Value;
								else if (xmllist.Name.Equals("crc"))
									crcSum = xmllist.Value;
								else if (xmllist.Name.Equals("restartRequired")) {
									if (xmllist.Value.Equals("true"))
										requiredFile = true;
								}
							}

							if (fileName.Equals("")) {
								this.Log("Malformed " + xmlFileName + ".");
								xmllist.Close();
								return;
							}

							if (!IsInsideWorkingDirectory(fileName) || !IsInsideWorkingDirectory("./tmp/" + fileName)) {
								this.Log("Malformed " + xmlFileName + ": invalid file name " + fileName + ".");
								xmllist.Close();
								return;
							}

							// Making folders if they don't exist
							if (fileName.Contains("/")) {
								string[] directory = Microsoft.VisualBasic.Strings.Split(fileName, "/");
								string folder = "./" + string.Join("/", directory, 0, directory.Length - 1);
								if (!Diablo_Launcher.My.MyProject.Computer.FileSystem.DirectoryExists(folder))
									Diablo_Launcher.My.MyProject.Computer.FileSystem.CreateDirectory(folder);
								fileName = "./" + fileName;
							}

							bool downloadFinished = false;

							if (crcSum.Equals("")) // If there's no CRC check if the file exists
							if (System.IO.File.Exists(fileName)) {
								this.Log("File " + fileName + " already exists, no need to download again.");
								downloadFinished = true;
							}

							// Compare CRC sums
							string fileChecksum = this.GetCRC32(fileName);
							if (!crcSum.Equals("") && crcSum.Equals(fileChecksum) && !downloadFinished) {
								this.Log("File " + fileName + " is up-to-date");
								downloadFinished = true;
							}

							// Start downloading
							bool endReached = false;
							while (!endReached && xmllist.Read()) {
								switch (xmllist.NodeType) {
									case System.Xml.XmlNodeType.Element: // XML TAG
										// Check if we need to download at all
										if (!downloadFinished) {
											// Not? Move the file to the tmp folder and download the new one
											if (System.IO.File.Exists(fileName)) {
												try {
													Diablo_Launcher.My.MyProject.Computer.FileSystem.CreateDirectory(System.IO.Path.GetDirectoryName("./tmp/" + fileName));
													System.IO.File.Move(fileName, "./tmp/" + fileName);
												} catch (Exception) {
												}
											}

											// Download it
											string downloadUrl = xmllist.ReadInnerXml();
											endReached = xmllist.NodeType == System.Xml.XmlNodeType.EndElement; // On </file> already when no whitespace follows </url>
											this.Log("Downloading file " + fileName + " from " + downloadUrl);
											downloads = new System.Net.WebClient();
											downloads.DownloadProgressChanged += this.Downloads_ProgressChanged;
											downloads.DownloadFileCompleted += this.Downloads_DownloadCompleted;
											try {
												object syncLock = new object();
												lock (syncLock) {
													downloads.DownloadFileAsync(new Uri(downloadUrl), fileName, syncLock);
													System.Threading.Monitor.Wait(syncLock);
													if (this.downloadError != null) throw this.downloadError;
												}
											} catch (Exception) {
												this.Log("An error occured while downloading file " + fileName + " from " + downloadUrl);
												break;
											}

											this.Log("Successfully downloaded file " + fileName + " from " + downloadUrl);

											// Check if CRC matches
											fileChecksum = this.GetCRC32(fileName);
											if (!crcSum.Equals("") && !crcSum.Equals(fileChecksum)) {
												this.Log("Checksum of downloaded file (" + fileName + ") from " + downloadUrl + " doesn't match the specified checksum. Please try again later.");
												xmllist.Close();
												return;
											}

											// File downloaded successfully. Breaking out.
											downloadFinished = true;

											// Check if required restart
											if (requiredFile)
												restartRequired = true;
										}

										break;
									case System.Xml.XmlNodeType.EndElement:
										endReached = true;
										break;
								}
							}
							// End reading
							totalFiles += 1;
							if (!downloadFinished) {
								this.Log("An error occured while updating file " + fileName + ". Please restart and try again.");
								xmllist.Close();
								return;
							}
						}
						break;
				}
			}
			xmllist.Close();
			this.Log("Finished checking " + totalFiles + " file(s) for updates");

			// Check server IP, if it isn't 203.0.113.136, realm.reg is imported.
			string serverIp = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Diablo_Launcher.My.MyProject.Computer.Registry.GetValue("HKEY_CURRENT_USER\\Software\\Blizzard Entertainment\\Diablo II", "BNETIP", ""));

			if (!serverIp.Equals("203.0.113.136")) {
				if (System.IO.File.Exists("realm.reg")) {
					string fullPath = "\"" + Diablo_Launcher.My.MyProject.Application.Info.DirectoryPath + System.IO.Path.DirectorySeparatorChar + "realm.reg\"";
					System.Diagnostics.Process process = System.Diagnostics.Process.Start("regedit.exe", "/s " + fullPath);
					process.WaitForExit();
					process.Close();
				} else {
					Microsoft.VisualBasic.Interaction.MsgBox("Warning! Realm.reg file is missing! Please restart the launcher!");
				}
			}

			// Restart management
			if (restartRequired) {
				Microsoft.VisualBasic.Interaction.MsgBox("An updated file requires the Launcher to restart to function correctly. Restarting Now!");
				System.Windows.Forms.Application.Restart();
				return; // The window is closing: no Play on it
			}

			this.SetText(this.playBtn, "Play");
			this.SetEnabled(this.playBtn, true);
		}

		// Delegate methods declaration
		public delegate void SetEnabledDelegate(System.Windows.Forms.Control ctrl, bool enabled);
		public delegate void SetTextDelegate(System.Windows.Forms.Control ctrl, string text);
		public delegate void LogDelegate(string text);
		public delegate void SetProgressDelegate(int progress);
		
		#region Designer Generated Code
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			try {
				if (disposing) {
					if ((this.components != null)) {
						this.components.Dispose();
					}
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.playBtn = new System.Windows.Forms.Button();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.skipChk = new System.Windows.Forms.CheckBox();
			this.wChk = new System.Windows.Forms.CheckBox();
			this.nsChk = new System.Windows.Forms.CheckBox();
			this.dfxChk = new System.Windows.Forms.CheckBox();
			this.Button2 = new System.Windows.Forms.Button();
			this.Button3 = new System.Windows.Forms.Button();
			this.Button4 = new System.Windows.Forms.Button();
			this.Button5 = new System.Windows.Forms.Button();
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.GroupBox3.SuspendLayout();
			this.TableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// playBtn
			// 
			this.playBtn.Enabled = false;
			this.playBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.playBtn.Location = new System.Drawing.Point(127, 325);
			this.playBtn.Name = "playBtn";
			this.playBtn.Size = new System.Drawing.Size(169, 55);
			this.playBtn.TabIndex = 1;
			this.playBtn.Text = "Checking for Updates";
			this.playBtn.UseVisualStyleBackColor = true;
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.Add(this.TableLayoutPanel1);
			this.GroupBox3.ForeColor = System.Drawing.Color.White;
			this.GroupBox3.Location = new System.Drawing.Point(12, 155);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(397, 48);
			this.GroupBox3.TabIndex = 4;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Launch Flags";
			// 
			// TableLayoutPanel1
			// 
			this.TableLayoutPanel1.ColumnCount = 4;
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			this.TableLayoutPanel1.Controls.Add(this.skipChk, 1, 0);
			this.TableLayoutPanel1.Controls.Add(this.wChk, 0, 0);
			this.TableLayoutPanel1.Controls.Add(this.nsChk, 3, 0);
			this.TableLayoutPanel1.Controls.Add(this.dfxChk, 2, 0);
			this.TableLayoutPanel1.Location = new System.Drawing.Point(47, 19);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RowCount = 1;
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.TableLayoutPanel1.Size = new System.Drawing.Size(344, 27);
			this.TableLayoutPanel1.TabIndex = 31;
			// 
			// skipChk
			// 
			this.skipChk.Checked = Diablo_Launcher.My.MySettings.Default.chkboxSkipToBnet;
			this.skipChk.AutoSize = true;
			this.skipChk.CheckState = System.Windows.Forms.CheckState.Checked;
			this.skipChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Diablo_Launcher.My.MySettings.Default, "chkboxSkipToBnet", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.skipChk.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.skipChk.Location = new System.Drawing.Point(89, 3);
			this.skipChk.Name = "skipChk";
			this.skipChk.Size = new System.Drawing.Size(78, 17);
			this.skipChk.TabIndex = 1;
			this.skipChk.Text = "-skiptobnet";
			this.ToolTip1.SetToolTip(this.skipChk, "Starts the game and directly connects to Battle.Net.");
			this.skipChk.UseVisualStyleBackColor = true;
			// 
			// wChk
			// 
			this.wChk.Checked = Diablo_Launcher.My.MySettings.Default.chkboxW;
			this.wChk.AutoSize = true;
			this.wChk.CheckState = System.Windows.Forms.CheckState.Checked;
			this.wChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Diablo_Launcher.My.MySettings.Default, "chkboxW", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.wChk.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.wChk.Location = new System.Drawing.Point(3, 3);
			this.wChk.Name = "wChk";
			this.wChk.Size = new System.Drawing.Size(37, 17);
			this.wChk.TabIndex = 0;
			this.wChk.Text = "-w";
			this.ToolTip1.SetToolTip(this.wChk, "Run the game in windowed mode.");
			this.wChk.UseVisualStyleBackColor = true;
			// 
			// nsChk
			// 
			this.nsChk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.nsChk.Checked = Diablo_Launcher.My.MySettings.Default.chkboxNs;
			this.nsChk.AutoSize = true;
			this.nsChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Diablo_Launcher.My.MySettings.Default, "chkboxNs", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nsChk.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.nsChk.Location = new System.Drawing.Point(261, 3);
			this.nsChk.Name = "nsChk";
			this.nsChk.Size = new System.Drawing.Size(40, 17);
			this.nsChk.TabIndex = 2;
			this.nsChk.Text = "-ns";
			this.ToolTip1.SetToolTip(this.nsChk, "Disables the in-game sound.");
			this.nsChk.UseVisualStyleBackColor = true;
			// 
			// dfxChk
			// 
			this.dfxChk.Checked = Diablo_Launcher.My.MySettings.Default.chkbox3dfx;
			this.dfxChk.AutoSize = true;
			this.dfxChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Diablo_Launcher.My.MySettings.Default, "chkbox3dfx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dfxChk.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.dfxChk.Location = new System.Drawing.Point(175, 3);
			this.dfxChk.Name = "dfxChk";
			this.dfxChk.Size = new System.Drawing.Size(49, 17);
			this.dfxChk.TabIndex = 3;
			this.dfxChk.Text = "-3dfx";
			this.ToolTip1.SetToolTip(this.dfxChk, "VideoMode: Glide\r\nChecks if you have the glide wrapper installed.\r\nIf not, the lau" +
					"ncher will download it for you.");
			this.dfxChk.UseVisualStyleBackColor = true;
			// 
			// Button2
			// 
			this.Button2.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Button2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.Button2.Location = new System.Drawing.Point(44, 229);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(140, 23);
			this.Button2.TabIndex = 12;
			this.Button2.Text = "Forums";
			this.Button2.UseVisualStyleBackColor = true;
			// 
			// Button3
			// 
			this.Button3.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.Button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Button3.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.Button3.Location = new System.Drawing.Point(234, 229);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(140, 23);
			this.Button3.TabIndex = 13;
			this.Button3.Text = "The Laboratory";
			this.Button3.UseVisualStyleBackColor = true;
			// 
			// Button4
			// 
			this.Button4.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.Button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Button4.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.Button4.Location = new System.Drawing.Point(234, 279);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(140, 23);
			this.Button4.TabIndex = 14;
			this.Button4.Text = "Rankings";
			this.Button4.UseVisualStyleBackColor = true;
			// 
			// Button5
			// 
			this.Button5.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.Button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Button5.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.Button5.Location = new System.Drawing.Point(44, 279);
			this.Button5.Name = "Button5";
			this.Button5.Size = new System.Drawing.Size(140, 23);
			this.Button5.TabIndex = 15;
			this.Button5.Text = "Rules";
			this.Button5.UseVisualStyleBackColor = true;
			// 
			// ProgressBar
			// 
			this.ProgressBar.Location = new System.Drawing.Point(12, 397);
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(397, 23);
			this.ProgressBar.TabIndex = 26;
			// 
			// PictureBox1
			// 
			this.PictureBox1.Image = Diablo_Launcher.My.Resources.Resources.banner;
			this.PictureBox1.Location = new System.Drawing.Point(12, 12);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(397, 137);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.PictureBox1.TabIndex = 0;
			this.PictureBox1.TabStop = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
			this.ClientSize = new System.Drawing.Size(423, 434);
			this.Controls.Add(this.ProgressBar);
			this.Controls.Add(this.playBtn);
			this.Controls.Add(this.Button4);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.Button5);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.Button3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ALVERO & IXMETOR Launcher";
			this.GroupBox3.ResumeLayout(false);
			this.TableLayoutPanel1.ResumeLayout(false);
			this.TableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.ResumeLayout(false);
			
		}
		
		internal virtual System.Windows.Forms.PictureBox PictureBox1 {
			get {
				return this._PictureBox1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = new EventHandler(this.PictureBox1_Click);
				if ((this._PictureBox1 != null)) {
					this._PictureBox1.Click -= eventHandler;
				}
				this._PictureBox1 = value;
				if ((this._PictureBox1 != null)) {
					this._PictureBox1.Click += eventHandler;
				}
			}
		}
		
		internal virtual System.Windows.Forms.Button playBtn {
			get {
				return this._playBtn;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = new EventHandler(this.playBtn_Click);
				if ((this._playBtn != null)) {
					this._playBtn.Click -= eventHandler;
				}
				this._playBtn = value;
				if ((this._playBtn != null)) {
					this._playBtn.Click += eventHandler;
				}
			}
		}
		
		internal virtual System.Windows.Forms.GroupBox GroupBox3 {
			get {
				return this._GroupBox3;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._GroupBox3 = value;
			}
		}
		
		internal virtual System.Windows.Forms.CheckBox dfxChk {
			get {
				return this._dfxChk;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._dfxChk = value;
			}
		}
		
		internal virtual System.Windows.Forms.CheckBox nsChk {
			get {
				return this._nsChk;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._nsChk = value;
			}
		}
		
		internal virtual System.Windows.Forms.CheckBox txtChk {
			get {
				return this._txtChk;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._txtChk = value;
			}
		}
		
		internal virtual System.Windows.Forms.CheckBox directChk {
			get {
				return this._directChk;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._directChk = value;
			}
		}
		
		internal virtual System.Windows.Forms.CheckBox skipChk {
			get {
				return this._skipChk;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._skipChk = value;
			}
		}
		
		internal virtual System.Windows.Forms.CheckBox wChk {
			get {
				return this._wChk;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._wChk = value;
			}
		}
		
		internal virtual System.Windows.Forms.Button Button2 {
			get {
				return this._Button2;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = new EventHandler(this.Button2_Click);
				if ((this._Button2 != null)) {
					this._Button2.Click -= eventHandler;
				}
				this._Button2 = value;
				if ((this._Button2 != null)) {
					this._Button2.Click += eventHandler;
				}
			}
		}
		
		internal virtual System.Windows.Forms.Button Button3 {
			get {
				return this._Button3;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = new EventHandler(this.Button3_Click);
				if ((this._Button3 != null)) {
					this._Button3.Click -= eventHandler;
				}
				this._Button3 = value;
				if ((this._Button3 != null)) {
					this._Button3.Click += eventHandler;
				}
			}
		}
		
		internal virtual System.Windows.Forms.Button Button4 {
			get {
				return this._Button4;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = new EventHandler(this.Button4_Click);
				if ((this._Button4 != null)) {
					this._Button4.Click -= eventHandler;
				}
				this._Button4 = value;
				if ((this._Button4 != null)) {
					this._Button4.Click += eventHandler;
				}
			}
		}
		
		internal virtual System.Windows.Forms.Button Button5 {
			get {
				return this._Button5;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = new EventHandler(this.Button5_Click);
				if ((this._Button5 != null)) {
					this._Button5.Click -= eventHandler;
				}
				this._Button5 = value;
				if ((this._Button5 != null)) {
					this._Button5.Click += eventHandler;
				}
			}
		}
		
		internal virtual System.Windows.Forms.ProgressBar ProgressBar {
			get {
				return this._ProgressBar;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._ProgressBar = value;
			}
		}
		
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1 {
			get {
				return this._TableLayoutPanel1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._TableLayoutPanel1 = value;
			}
		}
		
		internal virtual System.Windows.Forms.ToolTip ToolTip1 {
			get {
				return this._ToolTip1;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				this._ToolTip1 = value;
			}
		}
		#endregion
	}
}
