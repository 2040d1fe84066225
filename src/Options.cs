/*
 * Lets the user choose the folder that DB.EXE saves captures to, plus two shortcut flags, and
 * keeps them in the application's user settings. Form_Load fills the controls from the settings.
 * The text box's TextChanged handler copies every path change into the static captures field.
 * Form_Closing writes all control values back into the settings, but saves them to disk only after
 * OK has set saveSettings. Write INI rebuilds db.ini beside the program from whatever captures
 * holds at that moment, and Open Config opens the per-user user.config file with its associated
 * program.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace OpenInDB
{
    public partial class Options : Form
    {
        // Application properties
        private static readonly string assembPath = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
        /// <summary>
        /// Uri.AbsolutePath percent-escapes the path, so every escaped character is turned back.
        /// </summary>
        private static readonly string appPath = Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(assembPath));
        private static readonly string dbPath = appPath + "\\" + "DB.EXE";
        private static readonly string confFilePath = appPath + "\\" + "db.ini";
        private static readonly string localAppData = System.Environment.GetEnvironmentVariable("LocalAppData");
        /// <summary>
        /// Form_Load compares the text box against this to decide the default checkbox; for
        /// example, a LocalAppData of C:\Users\Name\AppData\Local gives
        /// C:\Users\Name\AppData\Local\DOSBox\capture.
        /// </summary>
        private static readonly string localAppDataCaptures = localAppData + "\\DOSBox\\capture";
        private static readonly string defaultCaptures = appPath + "\\Captures";
        /// <summary>
        /// Only CapturesPathTxtBox_TextChanged assigns this. Form_Load setting the text box is what
        /// fills it before Write INI can be pressed.
        /// </summary>
        private static string captures = String.Empty;
        public static string appTitle = "AdLib Visual Composer";
        public static string fileLegalAppTitle = "Visual_Composer";
        private static string autoexec = "call COMPOSER";
        private static bool doNotShow = Properties.Settings.Default.doNotShow;
        private static bool addToDesktop = Properties.Settings.Default.addToDesktop;
        /// <summary>
        /// Only OKBtn_Click sets this to true. Because it is static, it stays true for any later
        /// Options form in the same process.
        /// </summary>
        private static bool saveSettings = false;

        public Options()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Point.IsEmpty is true only at (0,0), so a form actually saved at the screen's top-left
        /// corner is centred on its next opening.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            //Restore location
            if (!OpenInDB.Properties.Settings.Default.optionsFrmLocation.IsEmpty)
                this.Location = OpenInDB.Properties.Settings.Default.optionsFrmLocation;
            else
                this.StartPosition = FormStartPosition.CenterScreen;
            

            // captures folder path
            if (Directory.Exists(Properties.Settings.Default.capturesPath))
            {
                // A saved folder is used only while it still exists; otherwise the Captures folder
                // next to DB.EXE is shown instead.
                capturesPathTxtBox.Text = Properties.Settings.Default.capturesPath;
            }
            else
            {
                capturesPathTxtBox.Text = defaultCaptures;
            }

            // Put focus on form
            this.Focus();

            //Checkboxes
            if (capturesPathTxtBox.Text == localAppDataCaptures)
            {
                // The comparison is an exact string match, so a path that differs in case or has a
                // trailing backslash leaves the box unchecked. Checking it here fires
                // CheckedChanged, which writes the same path back into the text box.
                defaultCapturesChkBox.Checked = true;
            }
            else
            {
                defaultCapturesChkBox.Checked = false;
            }

            addToDesktopChkBox.Checked = Properties.Settings.Default.addToDesktop;
            doNotAskChkBox.Checked = Properties.Settings.Default.doNotShow;
        }

        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // Location is stored only in the Normal state, so the coordinates of a minimized or
            // maximized window are never remembered.
            if (this.WindowState == FormWindowState.Normal)
            {
                OpenInDB.Properties.Settings.Default.optionsFrmLocation = this.Location;
            }

            // Each value is copied into the in-memory settings on every close, including Cancel,
            // but only the Save below persists it.
            OpenInDB.Properties.Settings.Default.capturesPath = this.capturesPathTxtBox.Text;

            OpenInDB.Properties.Settings.Default.addToDesktop = this.addToDesktopChkBox.Checked;

            OpenInDB.Properties.Settings.Default.doNotShow = this.doNotAskChkBox.Checked;

            if (saveSettings)
                OpenInDB.Properties.Settings.Default.Save();
        }


        private void DefaultCapturesChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (defaultCapturesChkBox.Checked)
            {
                // Unticking the box does not restore an earlier custom folder; it always switches
                // to the Captures folder in the application directory.
                capturesPathTxtBox.Text = localAppDataCaptures;
            }
            else
            {
                capturesPathTxtBox.Text = defaultCaptures;
            }

        }

        private void CapturesPathTxtBox_TextChanged(object sender, EventArgs e)
        {
            // This keeps the static captures field in step with the box, because the static
            // WriteDBini cannot read the control itself.
            captures = capturesPathTxtBox.Text;
        }

        /// <summary>
        /// Any result other than Cancel is taken as the new path. The dialog starts at
        /// lastBrowsePath, the folder chosen last.
        /// </summary>
        private void FolderBrowseBtn_Click(object sender, EventArgs e)
        {
            var dlg = new FolderBrowserDialog();
            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            dlg.Description = "Select Folder";
            dlg.SelectedPath = Properties.Settings.Default.lastBrowsePath;

            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            capturesPathTxtBox.Text = dlg.SelectedPath;
            // The remembered browse folder reaches disk only with the other settings, when OK is
            // used.
            Properties.Settings.Default.lastBrowsePath = dlg.SelectedPath;
        }

        private void AddToDesktopChkBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void DoNotAskChkBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void OpenConfBtn_Click(object sender, EventArgs e)
        {
            // PerUserRoamingAndLocal resolves the local per-user configuration path, and
            // user.config is looked for in the same directory. If the file does not exist yet, or
            // no program is associated with it, Process.Start throws and the click does nothing.
            var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            var configDir = System.IO.Path.GetDirectoryName(configFile.FilePath);
            var configFileName = configDir + "\\user.config";

            try
            {
                Process.Start(configFileName);
            }
            catch { }
        }

        private void WriteINIBtn_Click(object sender, EventArgs e)
        {
            WriteDBini();
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, because Close raises Form_Closing, which reads
            // it.
            saveSettings = true;
            this.Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Application.Exit closes the forms without this handler setting saveSettings, so the
            // edited values are not saved from here.
            Application.Exit();
        }

        /// <summary>
        /// Overwrites db.ini and discards manual edits. The captures entry is the folder in the
        /// text box. Keep this in step with Program.WriteDBini.
        /// </summary>
        private static void WriteDBini()
        {
            //Build config content
            string confText = "[sdl]\r\n"
                + "output= overlay\r\n"
                + "fullresolution= 0x0\r\n"
                + "windowresolution= 800x600\r\n"
                + "fullscreen= false\r\n"
                + "autolock= false\r\n"
                + "\r\n"
                + "[dosbox]\r\n"
                + "machine= svga_s3\r\n"
                + "captures= " + captures + "\r\n"
                + "\r\n"
                + "[render]\r\n"
                + "scaler= normal3x" + "\r\n"
                + "\r\n"
                + "[cpu]\r\n"
                + "core= dynamic" + "\r\n"
                + "cycles= max" + "\r\n"
                + "\r\n"
                + "[autoexec]\r\n"
                + "cls" + "\r\n"
                + "@ECHO OFF" + "\r\n"
                + "mount c ." + "\r\n"
                + "c:" + "\r\n"
                + "cd \\" + "\r\n"
                + autoexec + "\r\n"
                + "exit" + "\r\n";

            //Try to write config file
            try
            {
                // This StreamWriter constructor creates db.ini or truncates an existing one.
                using (StreamWriter writeConfig = new StreamWriter(confFilePath))
                {
                    writeConfig.Write(confText);
                    writeConfig.Close();
                }
            }
            catch (Exception e)
            {
                string messageChunk = "Error: " + e.Message;

                MessageBox.Show(messageChunk,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                // Failures are appended to Visual_Composer_error.log in the app folder, when it can be
                // written; the warning above has been shown either way.
                try
                {
                    using (StreamWriter writeLog = new StreamWriter(appPath + "\\" + fileLegalAppTitle + "_error.log", true))
                    {
                        writeLog.WriteLine("Error: " + DateTime.Now.ToString("MM / dd / yyyy, h: mm:ss tt") + " " + messageChunk);
                    }
                }
                catch { }
            }
        }
    }
}
