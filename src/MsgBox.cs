/*
 * Asks whether to add a shortcut that starts this executable with the "Options" argument. Yes
 * writes that shortcut beside the executable, adds a second on the Desktop when the addToDesktop
 * setting is on, then closes; No only closes. Every close path, including Escape through the
 * designer's CancelButton, runs Form_Closing, which saves doNotShow when the box is ticked.
 * Shortcut errors are shown and logged, never thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IWshRuntimeLibrary;

namespace OpenInDB
{
    /// <summary>
    /// First-run prompt: offers a shortcut that opens the options ("Options" argument).
    /// </summary>
    public partial class MsgBox : Form
    {
        // Application properties
        private static readonly string assembPath = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
        /// <summary>
        /// The URI path keeps percent escapes such as %20 for spaces, so they are undone only after
        /// the directory is taken.
        /// </summary>
        private static readonly string appPath = Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(assembPath));
        /// <summary>
        /// Taken from the process's main module rather than this assembly, so the link name follows
        /// whichever executable hosts the process; the tests derive the expected name the same way.
        /// </summary>
        private static readonly string appFilePath = Process.GetCurrentProcess().MainModule.FileName;
        private static readonly string appBaseName = Path.GetFileNameWithoutExtension(appFilePath);
        /// <summary>
        /// The path that Program checks for.
        /// </summary>
        private static readonly string optionsLink = appPath + "\\" + appBaseName + " Options.lnk";
        private static readonly string desktopLink = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + appBaseName + " Options.lnk";

        public MsgBox()
        {
            this.InitializeComponent();
            this.questionLbl.Text = "Add a shortcut to the " + Program.appTitle + " Options?";
        }

        private void YesBtn_Click(object sender, EventArgs e)
        {
            // CreateShortcut handles its own errors, so a failure here still lets the Desktop
            // attempt and Close run.
            CreateShortcut(optionsLink);

            if (Properties.Settings.Default.addToDesktop)
                CreateShortcut(desktopLink);

            this.Close();
        }

        private void NoBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            if (doNotAskChkBox.Checked)
            {
                Properties.Settings.Default.doNotShow = true;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Builds the link through the WSH COM object: target is Application.ExecutablePath,
        /// argument "Options", working directory appPath.
        /// </summary>
        private static void CreateShortcut(string linkPath)
        {
            //Try to write shortcut
            try
            {
                IWshShortcut shortcut = (IWshShortcut)new WshShell().CreateShortcut(linkPath);
                shortcut.TargetPath = Application.ExecutablePath;
                shortcut.Arguments = "Options";
                shortcut.WorkingDirectory = appPath;
                shortcut.Save();
            }
            catch (Exception e)
            {
                string messageChunk = "Error: " + e.Message;

                MessageBox.Show(messageChunk,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                try
                {
                    // Appends to the log; the empty catch below keeps a logging failure from
                    // escaping the error handler itself.
                    using (StreamWriter writeLog = new StreamWriter(appPath + "\\" + Program.fileLegalAppTitle + "_error.log", true))
                    {
                        writeLog.WriteLine("Error: " + DateTime.Now.ToString("MM / dd / yyyy, h: mm:ss tt") + " " + messageChunk);
                    }
                }
                catch { }
            }
        }
    }
}
