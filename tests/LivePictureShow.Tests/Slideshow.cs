/*
 * Test fixture that runs the real program against a throwaway setup. It writes generated pictures
 * into a new temporary folder and resets the program's registry key to point at that folder. It
 * then opens the main window and records each picture loaded into its previews. Private fields of
 * the windows are reached by reflection, and Pump and WhenOpen keep the message loop running so
 * that timers tick and dialogs get answered. Every fixture shares one registry key and the
 * application's open windows, so test parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using iPresenter;
using LivePictureShow;
using Manina.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LivePictureShow.Tests
{
    /// <summary>
    /// A folder of generated pictures, the program's settings in the registry, and the main
    /// window started on them as the program starts it.
    /// </summary>
    public sealed class Slideshow : IDisposable
    {
        /// <summary>
        /// The program's key: Application.ProductName names the calling assembly's product.
        /// </summary>
        public static readonly string KeyName = @"SOFTWARE\" + typeof(frmMain).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
        public readonly string Folder = NewFolder();
        public readonly List<string> Files = new List<string>();
        public frmMain Main;
        /// <summary>
        /// Every file loaded into the now-showing preview, in order and with repeats, so tests can
        /// count picture changes.
        /// </summary>
        public readonly List<string> Shown = new List<string>();
        /// <summary>
        /// The last file loaded into the selected preview; ClickItem waits on it.
        /// </summary>
        public string Selected;

        public Slideshow(int pictures = 3, Action<RegistryKey> settings = null, bool start = true)
        {
            // Clears settings left by an earlier fixture; false means no exception when the key is
            // absent.
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
            for (int i = 0; i < pictures; i++)
                Files.Add(Picture(Folder, "pic" + i + ".png", ColorOf(i)));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                key.SetValue("LastFolder", Folder);
                key.SetValue("RandomDisplayTime", 1);
                // Runs after the defaults, so a test can overwrite them as well as add keys.
                settings?.Invoke(key);
            }
            if (start)
                Start();
        }

        public void Start()
        {
            Main = new frmMain();
            // Attached before Show, so the first picture the window loads is recorded too.
            Get<PictureBox>("picNowShowing").LoadCompleted += (s, e) => Shown.Add(Get<PictureBox>("picNowShowing").ImageLocation);
            Get<PictureBox>("picSelected").LoadCompleted += (s, e) => Selected = Get<PictureBox>("picSelected").ImageLocation;
            Main.Show();
            // Start counts as done only once the projector window has a picture.
            Assert.True(Pump(() => ProjectorImage != null), "the projector shows no picture");
        }

        public static Color ColorOf(int i)
        {
            // Trace: i = 0, 1, 2 give (20, 120, 200), (90, 160, 14) and (160, 200, 84); none is
            // pure red or blue, which the tests use for logos and added files.
            return Color.FromArgb(255, (i * 70 + 20) % 256, (i * 40 + 120) % 256, (i * 90 + 200) % 256);
        }

        public static string NewFolder()
        {
            // A new GUID on each call keeps the folders of separate fixtures apart.
            string folder = Path.Combine(Path.GetTempPath(), "lps-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Picture(string folder, string name, Color color, int width = 64, int height = 48)
        {
            string file = Path.Combine(folder, name);
            using (Bitmap b = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.Clear(color);
                b.Save(file, ImageFormat.Png);
            }
            return file;
        }

        public T Get<T>(string field)
        {
            return Field<T>(Main, field);
        }

        public static T Field<T>(object o, string field)
        {
            // Only fields declared on the object's own runtime type are searched; a wrong name
            // makes GetField return null, and the call then throws a NullReferenceException.
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        public void Click(string field)
        {
            object o = Get<object>(field);
            // A field that is neither a ToolStripItem nor a Button fails the cast.
            if (o is ToolStripItem)
                ((ToolStripItem)o).PerformClick();
            else
                ((Button)o).PerformClick();
        }

        /// <summary>
        /// A left click on the middle of item i in the Thumbnails view; returns its file once the
        /// selected preview shows it.
        /// </summary>
        public string ClickItem(int i)
        {
            ImageListView list = Get<ImageListView>("imageListView1");
            // The cell is taken as the thumbnail plus 8 pixels across and 28 down. Trace: 48 by 48
            // thumbnails give 56 by 76 cells; a 300-pixel-wide list fits 5 columns, so item 7 is
            // column 2, row 1, clicked at (140, 114).
            Size cell = new Size(list.ThumbnailSize.Width + 8, list.ThumbnailSize.Height + 28);
            int cols = Math.Max(1, list.ClientSize.Width / cell.Width);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, (i % cols) * cell.Width + cell.Width / 2, (i / cols) * cell.Height + cell.Height / 2, 0);
            Invoke(list, "OnMouseDown", click);
            string file = list.Items[i].FileName;
            Assert.True(Pump(() => Selected == file), "the selected preview does not show the clicked item");
            return file;
        }

        /// <summary>
        /// Calls a control's protected event method, as the window system does on a click or key.
        /// </summary>
        public static void Invoke(Control c, string method, EventArgs e)
        {
            // The method is looked up on Control, but Invoke dispatches virtually, so a control's
            // own override runs.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        public Color ColorOfFile(string file)
        {
            // A file not in Files gives index -1, and -50 % 256 stays -50 in C#, so FromArgb
            // throws.
            return ColorOf(Files.IndexOf(file));
        }

        public ImageListView List { get { return Get<ImageListView>("imageListView1"); } }

        public string[] Listed { get { return Enumerable.Range(0, List.Items.Count).Select(i => List.Items[i].FileName).ToArray(); } }

        public string Status { get { return Get<ToolStripStatusLabel>("toolStripStatusLabel").Text; } }

        public Timer ChangeTimer { get { return Get<Timer>("timerChangePicture"); } }

        public Form Projector { get { return Get<Form>("frmshowing"); } }

        public Image ProjectorImage { get { return Field<PictureBox>(Projector, "picShowing").Image; } }

        public string NowShowing { get { return Get<PictureBox>("picNowShowing").ImageLocation; } }

        /// <summary>
        /// The colour at the centre of the projector's picture, null when it is blank.
        /// </summary>
        public Color? ProjectorColor
        {
            get
            {
                Bitmap b = (Bitmap)ProjectorImage;
                return b == null ? (Color?)null : b.GetPixel(b.Width / 2, b.Height / 2);
            }
        }

        /// <summary>
        /// Processes the window messages, and so the timers, until the condition holds.
        /// </summary>
        public static bool Pump(Func<bool> until, int milliseconds = 8000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until())
            {
                // The condition is tested before the time limit, so a condition that becomes true
                // late still passes.
                if (sw.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                // Mono raises Application.Idle only from its own message loop.
                typeof(Application).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("RaiseIdle", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { EventArgs.Empty });
                // The short sleep keeps the loop from spinning while timers wait.
                Thread.Sleep(10);
            }
            return true;
        }

        public static void Wait(int milliseconds)
        {
            // The condition never holds, so this always pumps for the full time and returns false.
            Pump(() => false, milliseconds);
        }

        /// <summary>
        /// Acts on the next window that opens and matches, as the user would in a dialog.
        /// </summary>
        public static void WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            // A timer is used rather than a blocking wait because the window may open inside a
            // modal loop started by the caller's click, and a Forms timer ticks in whichever
            // message loop is running.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f == null)
                    return;
                // Stopped and disposed before act, so each watcher acts only once, even when act
                // itself opens windows or pumps messages.
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; First throws if no control has that name.
            return (T)parent.Controls.Find(name, true).First();
        }

        public void Dispose()
        {
            // A test that has already exited is not clicked again.
            if (Main != null && !Main.IsDisposed)
                Click("exitToolStripMenuItem");
            Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
            Directory.Delete(Folder, true);
        }
    }
}
