using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one message queue and the settings folder comes from the environment, so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gupr.Tests
{
    /// <summary>
    /// Reaches the designer's private controls and handlers, the way a click would, and gives each
    /// test its own settings folder and stand-in account.
    /// </summary>
    static class TestSupport
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Runs a Click or Validated handler of the form.
        /// </summary>
        public static void Click(object owner, string handler)
        {
            Call(owner, handler, null, EventArgs.Empty);
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gupr-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Points the settings folder (local application data) and the stand-in's account at a new
        /// empty folder, as on a first run.
        /// </summary>
        public static string NewHome()
        {
            string home = NewFolder();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Environment.SetEnvironmentVariable("FLICKRNET_STUB_DIR", Path.Combine(home, "account"));
            return home;
        }

        /// <summary>
        /// A 60x40 JPEG, red above and blue below.
        /// </summary>
        public static string Jpeg(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap b = new Bitmap(60, 40))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.Blue);
                g.FillRectangle(Brushes.Red, 0, 0, 60, 20);
                b.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// Shows the main window as the start does; its log-in timer is slowed down so that each
        /// test logs in itself.
        /// </summary>
        public static MainForm Open()
        {
            MainForm form = new MainForm();
            Get<Timer>(form, "timerStartUp").Interval = int.MaxValue;
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 150)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Authorizes and logs in against the stand-in's account the way the authorization panel
        /// does ("Here We Go").
        /// </summary>
        public static void LogIn(MainForm form)
        {
            form.flickr.AskAuth();
            Click(form, "button7_Click");
            Assert.Equal(FlickrState.OnLine, form.FlickrStatus);
        }

        public static ListView Photos(MainForm form)
        {
            return Get<ListView>(form, "fileList");
        }

        /// <summary>
        /// Selects only the photo at that index, as a click on it does.
        /// </summary>
        public static ImageFile Select(MainForm form, int index)
        {
            Photos(form).SelectedIndices.Clear();
            Photos(form).Items[index].Selected = true;
            Pump();
            return (ImageFile)Photos(form).Items[index].Tag;
        }

        /// <summary>
        /// Answers the next dialog of that type once it shows.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    T dialog = open as T;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        answer(dialog);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
