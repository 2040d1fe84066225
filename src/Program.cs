/*
 * Entry point that either opens the Options form or runs DB.EXE with db.ini from the application
 * folder. Holding Ctrl at startup shows Options only. Otherwise Main creates db.ini if it is
 * missing. It may offer, through MsgBox, to create the Options shortcut. Then it either runs
 * Options for an "Options" argument or, with no arguments, starts DB.EXE and waits for it to exit.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;

namespace OpenInDB
{
    class Program
    {
        // Application properties
        private static readonly string assembPath = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).AbsolutePath;
        private static readonly string appPath = Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(assembPath));
        private static readonly string appFilePath = Process.GetCurrentProcess().MainModule.FileName;
        private static readonly string appFileName = Path.GetFileName(appPath);
        private static readonly string appBaseName = Path.GetFileNameWithoutExtension(appFilePath);
        private static readonly string dbPath = appPath + "\\" + "DB.EXE";
        private static readonly string confFilePath = appPath + "\\" + "db.ini";
        /// <summary>
        /// For example, a running file C:\Games\VC\OpenInDB.exe gives C:\Games\VC\OpenInDB
        /// Options.lnk.
        /// </summary>
        private static readonly string optionsLink = appPath + "\\" + appBaseName + " Options.lnk";
        public static string appTitle = "AdLib Visual Composer";
        public static string fileLegalAppTitle = "Visual_Composer";
        private static string autoexec = "call COMPOSER";
        /// <summary>
        /// This is read once, when the class initializes, so a change made in MsgBox during this
        /// run does not affect the check in Main.
        /// </summary>
        private static bool doNotShow = OpenInDB.Properties.Settings.Default.doNotShow;

        /// <summary>
        /// Keyboard.Modifiers reports the keys held at the moment Main runs, so Ctrl has to be held
        /// while the program is launched.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //Open options with ctrl keypress
            if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
            {
                Form openOptions = new Options();
                // ShowDialog blocks until the form closes. Main then returns without starting
                // DB.EXE.
                openOptions.ShowDialog();

                //Call focus to enable/show form at init
                openOptions.Focus();
            }
            else
            {
                //Check if ini file exists
                if (!System.IO.File.Exists(confFilePath))
                {
                    // The file is written only when it is absent, so captures paths written by
                    // Options or edits made by hand survive later launches.
                    WriteDBini();
                }

                // If the option shortcut to options don't exists yet, and certain conditions are met, ask to create links for Options
                if (!System.IO.File.Exists(optionsLink))
                {
                    if (!doNotShow)
                    {
                        if (!System.IO.File.Exists(optionsLink))
                        {
                            //Call question to add shortcut for options
                            Form askOptionsDialog = new MsgBox();
                            askOptionsDialog.ShowDialog();

                            //Call focus to enable/show form at init
                            askOptionsDialog.Focus();
                        }

                    }
                }


                //Application arguments
                if (args.Count() > 0)
                {
                    foreach (string value in args)
                    {
                        // Switch to Options
                        if (value == "Options")
                        {
                            // Application.Run blocks until this form closes, so each "Options"
                            // argument opens the form once more, one after another.
                            Application.Run(new OpenInDB.Options());
                        }

                    }
                }
                else
                {
                    // If DB.EXE is absent, Main ends without any message.
                    if (System.IO.File.Exists(dbPath))
                    {

                        var process = new Process();
                        try
                        {
                            process.StartInfo.FileName = dbPath;
                            // The relative "db.ini" is found because WorkingDirectory is set to
                            // appPath, whatever folder the program was launched from.
                            process.StartInfo.Arguments = "-conf db.ini -noconsole";
                            process.StartInfo.WorkingDirectory = appPath;
                            process.Start();
                            // Waiting keeps this process alive until DB.EXE quits, so stdout.txt
                            // is removed only after DB.EXE has finished with it.
                            process.WaitForExit();

                            //Delete stdout.txt
                            System.IO.File.Delete(appPath + "//stdout.txt");
                        }
                        catch (Exception e)
                        {
                            // This catches failures both from starting DB.EXE and from the delete;
                            // the message is shown first and then appended to the log.
                            string messageChunk = "Error: " + e.Message;

                            MessageBox.Show(messageChunk,
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                            // Errors while writing the log are swallowed, so a read-only
                            // application folder does not raise a second error.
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

        }

        /// <summary>
        /// Same content as Options.WriteDBini, but with the fixed captures folder Captures, since no
        /// folder has been chosen here; change both together.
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
                + "captures= Captures" + "\r\n"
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
                // As in Options, this overwrites db.ini completely. Here it is reached only when
                // the file does not exist.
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
