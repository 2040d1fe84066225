/*
 * Drives MsgBox and Options as real, shown forms in the test process, finding controls by their
 * designer names and pressing buttons with PerformClick. The static constructor redirects settings
 * and the Desktop into a fresh temporary folder once, before any test runs. Settings.Default is
 * shared by all tests, so each test sets the values it depends on and uses Reload to check what
 * was actually saved. Shortcuts are inspected with the external lnkinfo tool, and the folder
 * browser is operated by xdotool from a second thread; Dispose closes whatever forms a test left
 * open.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenInDB.Properties;
using Xunit;

namespace OpenInDB.Tests
{
    /// <summary>
    /// The first-run prompt and the Options window, through the real forms in this process. Settings
    /// and the Desktop are pointed at a temporary folder before first use.
    /// </summary>
    public class FormTests : IDisposable
    {
        private static readonly string appPath = Path.GetDirectoryName(new Uri(typeof(Options).Assembly.CodeBase).LocalPath);
        private static readonly string home = Path.Combine(Path.GetTempPath(), "openindb-" + Guid.NewGuid().ToString("N"));
        private static readonly string desktop = Path.Combine(home, "Desktop");

        /// <summary>
        /// Static field initializers run before this body, and both run before the first test, so
        /// the XDG variables and the user-dirs file are in place before Settings or the Desktop
        /// folder is first resolved.
        /// </summary>
        static FormTests()
        {
            Directory.CreateDirectory(desktop);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            File.WriteAllText(Path.Combine(home, "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + desktop + "\"\n");
        }

        /// <summary>
        /// ToList takes a copy because disposing a form removes it from OpenForms, which would
        /// otherwise change the collection during enumeration.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            // Takes the quit message that Cancel's Application.Exit leaves for the next dialog.
            Application.DoEvents();
        }

        [Fact]
        public void PromptYesCreatesShortcutsAndNoCreatesNone()
        {
            string name = Path.GetFileNameWithoutExtension(Process.GetCurrentProcess().MainModule.FileName) + " Options.lnk";
            string link = Path.Combine(appPath, name), desktopLink = Path.Combine(desktop, name);
            // File.Delete ignores missing files; clearing leftovers makes the Exists checks
            // reflect this run only.
            File.Delete(link);
            File.Delete(desktopLink);

            // No creates nothing; a ticked "Do not ask again" is saved.
            Settings.Default.doNotShow = false;
            Form prompt = Show(new MsgBox());
            Control<CheckBox>(prompt, "doNotAskChkBox").Checked = true;
            Control<Button>(prompt, "noBtn").PerformClick();
            Assert.False(File.Exists(link));
            // Reload re-reads the stored settings, so this checks that Form_Closing's Save
            // persisted the flag, not just the in-memory value.
            Settings.Default.Reload();
            Assert.True(Settings.Default.doNotShow);

            // Yes creates the shortcut that Program checks for, not on the Desktop unless asked.
            Settings.Default.addToDesktop = false;
            // PerformClick does nothing on a button that cannot be selected, which is why every
            // form goes through Show first.
            Control<Button>(Show(new MsgBox()), "yesBtn").PerformClick();
            // The expected strings reproduce lnkinfo's own labels and tab padding.
            string shortcut = Lnkinfo(link);
            Assert.Contains("Local path\t\t\t: " + Application.ExecutablePath, shortcut);
            Assert.Contains("Command line arguments\t\t: Options", shortcut);
            Assert.False(File.Exists(desktopLink));

            Settings.Default.addToDesktop = true;
            Control<Button>(Show(new MsgBox()), "yesBtn").PerformClick();
            // The Options link beside the executable is written again here as well; only the
            // Desktop copy is inspected.
            Assert.Contains("Working directory\t\t: " + appPath, Lnkinfo(desktopLink));
        }

        [Fact]
        public void OptionsOpensWithSavedSettings()
        {
            string saved = Directory.CreateDirectory(Path.Combine(home, "saved captures")).FullName;
            Settings.Default.optionsFrmLocation = new Point(40, 50);
            Settings.Default.capturesPath = saved;
            Settings.Default.addToDesktop = true;
            Settings.Default.doNotShow = true;

            Form options = Show(new Options());
            Assert.Equal(new Point(40, 50), options.Location);
            Assert.Equal(saved, Control<TextBox>(options, "capturesPathTxtBox").Text);
            Assert.True(Control<CheckBox>(options, "addToDesktopChkBox").Checked);
            Assert.True(Control<CheckBox>(options, "doNotAskChkBox").Checked);
            options.Dispose();

            // A saved folder that no longer exists falls back to the app folder's Captures.
            Settings.Default.capturesPath = Path.Combine(home, "gone");
            // The expected fallback is built with a backslash separator, exactly as the form
            // produces it.
            Assert.Equal(appPath + "\\Captures", Control<TextBox>(Show(new Options()), "capturesPathTxtBox").Text);
        }

        [Fact]
        public void CapturesCheckBoxSwapsFolders()
        {
            Settings.Default.capturesPath = "";
            Form options = Show(new Options());
            TextBox box = Control<TextBox>(options, "capturesPathTxtBox");
            CheckBox defaultCaptures = Control<CheckBox>(options, "defaultCapturesChkBox");

            defaultCaptures.Checked = true;
            Assert.Equal(Environment.GetEnvironmentVariable("LocalAppData") + "\\DOSBox\\capture", box.Text);
            defaultCaptures.Checked = false;
            Assert.Equal(appPath + "\\Captures", box.Text);

            // The folder browser starts at the folder chosen last; a folder chosen there is kept.
            string last = Directory.CreateDirectory(Path.Combine(desktop, "last", "chosen")).Parent.FullName;
            // The parent folder is stored, so the browser opens at "last" and "chosen" is one
            // level down.
            Settings.Default.lastBrowsePath = last;
            // The user clicks into the tree, opens the folder, goes down to its subfolder and accepts.
            var user = new System.Threading.Thread(() => ProgramTests.Xdotool(
                "search --sync --onlyvisible --name \"^Browse For Folder$\" sleep 1 mousemove --window %1 200 250 click 1 key Right key Down key Return"));
            // The thread starts before the click because the folder dialog is modal and blocks
            // this thread until xdotool's Return closes it; --sync waits for the window, Right
            // expands "last", Down selects "chosen".
            user.Start();
            Control<Button>(options, "folderBrowseBtn").PerformClick();
            // Join makes sure the xdotool run has finished before its result is asserted.
            user.Join();
            Assert.Equal(Path.Combine(last, "chosen"), box.Text);
            Assert.Equal(box.Text, Settings.Default.lastBrowsePath);
        }

        [Fact]
        public void WriteIniWritesTheChosenCapturesFolder()
        {
            Form options = Show(new Options());
            Control<TextBox>(options, "capturesPathTxtBox").Text = Path.Combine(home, "chosen");

            Control<Button>(options, "writeINIBtn").PerformClick();

            string ini = File.ReadAllText(Path.Combine(appPath, "db.ini"));
            // The written line has a space after "=" and CRLF endings, as asserted here.
            Assert.Contains("\r\ncaptures= " + Path.Combine(home, "chosen") + "\r\n", ini);
            Assert.EndsWith("\r\ncall COMPOSER\r\nexit\r\n", ini);
        }

        [Fact]
        public void OkSavesSettingsAndCancelDoesNot()
        {
            string cancelled = Directory.CreateDirectory(Path.Combine(home, "cancelled")).FullName;
            string accepted = Directory.CreateDirectory(Path.Combine(home, "accepted")).FullName;

            Form options = Show(new Options());
            Control<TextBox>(options, "capturesPathTxtBox").Text = cancelled;
            Control<Button>(options, "cancelBtn").PerformClick();
            Assert.True(options.IsDisposed);
            // Cancel disposed the form; reloading shows that nothing from it reached the stored
            // settings.
            Settings.Default.Reload();
            Assert.NotEqual(cancelled, Settings.Default.capturesPath);

            options = Show(new Options());
            Control<TextBox>(options, "capturesPathTxtBox").Text = accepted;
            Control<Button>(options, "okBtn").PerformClick();
            Assert.True(options.IsDisposed);
            Settings.Default.Reload();
            Assert.Equal(accepted, Settings.Default.capturesPath);
        }

        private static Form Show(Form form)
        {
            form.Show();
            return form;
        }

        private static T Control<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too; a wrong name throws on [0], failing the test at
            // once.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string Lnkinfo(string link)
        {
            Process lnkinfo = Process.Start(new ProcessStartInfo("lnkinfo", "\"" + link + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // All output is read before WaitForExit so a full redirected pipe cannot stall the
            // child process.
            string output = lnkinfo.StandardOutput.ReadToEnd();
            lnkinfo.WaitForExit();
            return output;
        }
    }
}
