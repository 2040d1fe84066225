using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OpenInDB.Tests
{
    /// <summary>
    /// Starts the built program as a user does (mono OpenInDB.exe in its own folder) with a fake DB.EXE
    /// that records its working directory and arguments.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        // A folder name with a letter that a URI escapes, as an install folder may have.
        private readonly string app = Path.Combine(Path.GetTempPath(), "openindb-\u00fc-" + Guid.NewGuid().ToString("N"));
        private readonly string recordedStart;

        public ProgramTests()
        {
            Directory.CreateDirectory(Path.Combine(app, "home"));
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                if (file.EndsWith(".dll") || file.EndsWith("OpenInDB.exe"))
                    File.Copy(file, Path.Combine(app, Path.GetFileName(file)));

            // The options shortcut is already there, as Program names it, so no first-run prompt.
            string baseName = Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName);
            File.WriteAllText(Path.Combine(app, baseName + " Options.lnk"), "");

            recordedStart = Path.Combine(app, "started.txt");
            File.WriteAllText(Path.Combine(app, "DB.EXE"),
                "#!/bin/sh\nsleep 1\necho \"$PWD $*\" > started.txt\necho emulator > stdout.txt\n");
            Chmod("+x", Path.Combine(app, "DB.EXE"));
        }

        public void Dispose()
        {
            Directory.Delete(app, true);
        }

        [Fact]
        public void StartWritesMissingIniRunsEmulatorWaitsAndRemovesStdout()
        {
            string ini = Path.Combine(app, "db.ini");

            Assert.Equal(0, Run(Start("")));

            string written = File.ReadAllText(ini);
            Assert.StartsWith("[sdl]\r\n", written);
            Assert.Contains("\r\ncaptures= Captures\r\n", written);
            Assert.EndsWith("\r\nmount c .\r\nc:\r\ncd \\\r\ncall COMPOSER\r\nexit\r\n", written);
            Assert.Equal(app + " -conf db.ini -noconsole", File.ReadAllText(recordedStart).Trim());
            Assert.False(File.Exists(Path.Combine(app, "stdout.txt")));

            // An existing db.ini is left alone.
            File.WriteAllText(ini, "hand edited");
            Assert.Equal(0, Run(Start("")));
            Assert.Equal("hand edited", File.ReadAllText(ini));
        }

        [Fact]
        public void UnstartableEmulatorWarnsAndLogs()
        {
            Chmod("-x", Path.Combine(app, "DB.EXE"));
            Process program = Start("");

            Click("^Error$", "^OK$");

            Assert.Equal(0, Run(program));
            Assert.Contains("Error: ", File.ReadAllText(Path.Combine(app, "Visual_Composer_error.log")));
        }

        [Fact]
        public void OptionsArgumentOpensOptionsWithoutEmulator()
        {
            Process program = Start("Options");

            Click("^AdLib Visual Composer Options$", "^Write INI$");
            Click("^AdLib Visual Composer Options$", "^Cancel$");

            Assert.Equal(0, Run(program));
            Assert.False(File.Exists(recordedStart));
            Assert.Contains("\r\ncaptures= " + app + "\\Captures\r\n", File.ReadAllText(Path.Combine(app, "db.ini")));
        }

        [Fact]
        public void UnwritableIniAndLogWarnWithoutEndingTheProgram()
        {
            Directory.CreateDirectory(Path.Combine(app, "db.ini"));
            Directory.CreateDirectory(Path.Combine(app, "Visual_Composer_error.log"));
            Process program = Start("Options");

            // Program writes the missing db.ini first, then Options' Write INI tries again.
            Click("^Error$", "^OK$");
            Click("^AdLib Visual Composer Options$", "^Write INI$");
            Xdotool("search --sync --onlyvisible --name \"^Error$\" sleep 0.5 key Return");
            Click("^AdLib Visual Composer Options$", "^Cancel$");

            Assert.Equal(0, Run(program));
        }

        [Fact]
        public void CtrlHeldAtStartOpensOptionsOnly()
        {
            Process ctrl = Process.Start("xdotool", "keydown ctrl sleep 6 keyup ctrl");
            Process program = Start("");

            Click("^AdLib Visual Composer Options$", "^Cancel$");

            Assert.Equal(0, Run(program));
            ctrl.WaitForExit();
            Assert.False(File.Exists(Path.Combine(app, "db.ini")));
            Assert.False(File.Exists(recordedStart));
        }

        [Fact]
        public void OpenConfigHandsUserConfigToOpener()
        {
            // Debian's Mono runs no opener (xdg-open) for a document, so the test reads the attempt
            // from the program's calls: Process.Start checks the file it is handed. Mono's
            // ConfigurationManager keeps the per-user configuration in this folder.
            Process program = Start("Options", "-f -e trace=access -o calls.txt");

            Click("^AdLib Visual Composer Options$", "^Open Config$");
            Click("^AdLib Visual Composer Options$", "^Cancel$");

            Assert.Equal(0, Run(program));
            string userConfig = Path.Combine(app, "home", ".local", "share", "OpenInDB_evidencehere", "1.0.0.0", "user.config");
            // strace writes the bytes of a non-ASCII letter in octal.
            Assert.Contains("access(\"" + userConfig.Replace("\u00fc", "\\303\\274") + "\", R_OK)", File.ReadAllText(Path.Combine(app, "calls.txt")));
        }

        private Process Start(string arguments, string straceOptions = null)
        {
            string program = "OpenInDB.exe " + arguments;
            var info = straceOptions == null
                ? new ProcessStartInfo("mono", program)
                : new ProcessStartInfo("strace", straceOptions + " mono " + program);
            info.WorkingDirectory = app;
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["HOME"] = Path.Combine(app, "home");
            // The form tests point these at their own folder in this process; the program keeps to HOME.
            info.EnvironmentVariables.Remove("XDG_DATA_HOME");
            info.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            return Process.Start(info);
        }

        private static int Run(Process process)
        {
            if (!process.WaitForExit(60000))
            {
                process.Kill();
                throw new TimeoutException("the program did not exit");
            }
            return process.ExitCode;
        }

        /// <summary>
        /// Waits for the window titled windowName, then clicks its button as a user would.
        /// </summary>
        private static void Click(string windowName, string buttonName)
        {
            Xdotool("search --sync --onlyvisible --name \"" + windowName + "\"");
            Xdotool("search --sync --onlyvisible --name \"" + buttonName + "\" sleep 0.5 mousemove --window %1 5 5 click 1");
        }

        internal static void Xdotool(string arguments)
        {
            Process xdotool = Process.Start("xdotool", arguments);
            if (!xdotool.WaitForExit(30000))
            {
                xdotool.Kill();
                throw new TimeoutException("xdotool " + arguments);
            }
        }

        private static void Chmod(string mode, string path)
        {
            Process.Start("chmod", mode + " \"" + path + "\"").WaitForExit();
        }
    }
}
