/*
 * xUnit tests that drive frmMain through its controls as a user would, then check the registry
 * key, PublicVarClass's fields and what reaches a serial port. xUnit builds a new instance for
 * each test, so the constructor resets the working directory, deletes the settings key and makes
 * 123456 the accepted password. clickShowsMessage turns a handler's message box into a true
 * result, and the last two tests create serial-device links and a pseudo-terminal through libc.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The jobs share PublicVarClass's static state, the registry and the working directory.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApplication1
{
    public class JobTests : IDisposable
    {
        /// <summary>
        /// The values xofs, yofs, xO, yO, scale and data live under this key, and deleting it
        /// starts each test with none stored.
        /// </summary>
        const string settingsKey = @"Software\Wow6432Node\Calrivel";
        /// <summary>
        /// The form is built before the constructor body runs, but its Load handler reads the
        /// settings only on Show, after the key is deleted.
        /// </summary>
        frmMain form = new frmMain();

        public JobTests()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Registry.CurrentUser.DeleteSubKeyTree(settingsKey, false);
            // pass is static and outlives a test, so it is reset to the double hash that
            // passwordAccepted compares with.
            PublicVarClass.pass = PublicVarClass.CalculateMD5Hash(PublicVarClass.CalculateMD5Hash("123456"));
        }

        public void Dispose()
        {
            form.Dispose();
        }

        T control<T>(string name) where T : Control
        {
            // Passing true searches inside the group boxes too, and Single throws if the name is
            // missing or found twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        void type(string name, string text)
        {
            control<TextBox>(name).Text = text;
        }

        // Clicks the button and closes the message box it opens, if any: true when one opened.
        bool clickShowsMessage(string name)
        {
            bool shown = false;
            // A WinForms timer ticks on the UI thread while the modal box runs its message loop,
            // and every 50 ms it closes any open form that is not frmMain.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => !(open is frmMain)).ToList())
                    {
                        shown = true;
                        open.Close();
                    }
                };
                timer.Start();
                // PerformClick returns only once the handler, including any modal box the timer
                // closed, has finished.
                control<Button>(name).PerformClick();
            }
            return shown;
        }

        static object stored(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(settingsKey))
                return key.GetValue(name);
        }

        [Fact]
        public void StartShowsStoredSettingsAndPort()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(settingsKey))
            {
                key.SetValue("xofs", "4");
                key.SetValue("yofs", "-2");
                key.SetValue("xO", "15");
                key.SetValue("yO", "25");
                // The scale is written with the current culture's ToString, the same text the form
                // should show.
                key.SetValue("scale", 2.5.ToString());
            }
            form.Show();
            Assert.Equal(new[] { "4", "-2", "15", "25", 2.5.ToString() },
                new[] { "txtXOffset", "txtYOffset", "txtX0", "txtY0", "txtScale" }.Select(name => control<TextBox>(name).Text));
            Assert.Equal(PublicVarClass.ports, control<Label>("lblPort").Text);
        }

        [Fact]
        public void SaveStoresSettingsOnlyWithPassword()
        {
            form.Show();
            type("txtXOffset", "7");
            type("txtYOffset", "-3");
            type("txtX0", "20");
            type("txtY0", "30");
            type("txtScale", 1.5.ToString());
            var names = new[] { "xofs", "yofs", "xO", "yO", "scale" };
            // This snapshot is taken before the wrong-password click, to prove that click stored
            // nothing.
            var before = names.Select(stored).ToList();
            type("txtPassword", "654321");
            Assert.True(clickShowsMessage("btnSave"));
            Assert.Equal(before, names.Select(stored));
            type("txtPassword", "123456");
            Assert.False(clickShowsMessage("btnSave"));
            Assert.Equal(new object[] { "7", "-3", "20", "30", 1.5.ToString() }, names.Select(stored));
        }

        [Fact]
        public void ChangedPasswordReplacesTheOld()
        {
            form.Show();
            type("txtNewPassword", "new secret");
            type("txtPassword", "wrong");
            Assert.True(clickShowsMessage("btnChange"));
            type("txtPassword", "123456");
            Assert.False(clickShowsMessage("btnChange"));
            Assert.Equal(PublicVarClass.CalculateMD5Hash(PublicVarClass.CalculateMD5Hash("new secret")), stored("data"));

            // The next start reads the new password back from the registry.
            PublicVarClass.pass = "";
            form.Dispose();
            form = new frmMain();
            form.Show();
            type("txtPassword", "123456");
            Assert.True(clickShowsMessage("btnSave"));
            type("txtPassword", "new secret");
            Assert.False(clickShowsMessage("btnSave"));
        }

        [DllImport("libc")]
        static extern int symlink(string target, string linkPath);

        [Fact]
        public void PortSearchFindsTheArduinoLink()
        {
            // The links point at /dev/null because only their names count: the FTDI link alone
            // gives an empty port, and the Arduino link gives its full path.
            string folder = "/dev/serial/by-id", other = folder + "/usb-FTDI_FT232R-if00-port0", arduino = folder + "/usb-Arduino_Uno_test-if00";
            Directory.CreateDirectory(folder);
            try
            {
                symlink("/dev/null", other);
                Assert.Equal("", PublicVarClass.getPortAutomatic());
                symlink("/dev/null", arduino);
                Assert.Equal(arduino, PublicVarClass.getPortAutomatic());
            }
            finally
            {
                // This deletes the links, not /dev/null, and File.Delete does not throw for a
                // missing file.
                File.Delete(other);
                File.Delete(arduino);
            }
        }

        [DllImport("libc")]
        static extern int posix_openpt(int flags);
        [DllImport("libc")]
        static extern int grantpt(int fd);
        [DllImport("libc")]
        static extern int unlockpt(int fd);
        [DllImport("libc")]
        static extern IntPtr ptsname(int fd);
        [DllImport("libc")]
        static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        static extern int close(int fd);

        // What the program wrote to the pty's other end, read without blocking (O_NONBLOCK).
        static string received(int master)
        {
            var text = new StringBuilder();
            var buffer = new byte[64];
            // There are ten rounds 50 ms apart, about half a second in all; with O_NONBLOCK, read
            // returns -1 when nothing is waiting, which ends each round's draining loop.
            for (int tries = 0; tries < 10; tries++, Thread.Sleep(50))
            {
                int count;
                while ((count = read(master, buffer, (IntPtr)buffer.Length)) > 0)
                    text.Append(Encoding.ASCII.GetString(buffer, 0, count));
            }
            return text.ToString();
        }

        [Fact]
        public void SendWritesTheCorrectedCommandToThePort()
        {
            int master = posix_openpt(2 | 0x100 | 0x800); // O_RDWR | O_NOCTTY | O_NONBLOCK
            Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
            try
            {
                form.Show();
                // ports is set after Show, so the value Load left there is replaced by the pty's
                // slave path.
                PublicVarClass.ports = Marshal.PtrToStringAnsi(ptsname(master));
                type("txtX", "50");
                type("txtY", "70");
                type("txtA", "0");
                Assert.False(clickShowsMessage("btnSend"), "LD_PRELOAD must load stubs/modemlines.so for a pty to open");
                // Each axis goes out as a sign and three digits, so 50 gives +050 and 0 gives
                // +000; the shipped tables leave the point unchanged.
                Assert.Equal("x=+050y=+070a=+000", received(master));
                Assert.Equal("(50, 70)", control<Label>("lblCorrected").Text);
                type("txtX", "-5");
                type("txtY", "20");
                type("txtA", "15");
                Assert.False(clickShowsMessage("btnSend"));
                // -5 lies outside the grid and gets the (0, 0) offset, so it goes out as -005.
                Assert.Equal("x=-005y=+020a=+015", received(master));
                // An empty X fails parsing, so a message shows and nothing reaches the pty.
                type("txtX", "");
                Assert.True(clickShowsMessage("btnSend"));
                Assert.Equal("", received(master));
            }
            finally
            {
                close(master);
            }
        }
    }
}
