using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Text2Label.Tests
{
    /// <summary>
    /// Drives the program's windows under Xvfb as a user would, with the stand-ins' files:
    /// the label printer's (stubs/printer/setup) and the USB bus folder (test.runsettings).
    /// </summary>
    static class Ui
    {
        public const string LabelPrinterFile = "/var/spool/label-printer/Label.prn";
        public const string UsbPrinter = "DorleLor_D450BT";
        /// <summary>
        /// Path.Combine throws if USB_STANDIN_DIR is unset, so every test using Ui fails at type
        /// initialisation.
        /// </summary>
        public static readonly string UsbPrinterFile = Path.Combine(Environment.GetEnvironmentVariable("USB_STANDIN_DIR"), UsbPrinter + "3A0F");
        public static readonly string DocumentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Text2Label";

        static Ui()
        {
            // Exceptions in event handlers then reach the test as failures instead of opening the
            // thread-exception dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            Directory.CreateDirectory(Path.GetDirectoryName(UsbPrinterFile));
        }

        public static void AttachUsbPrinter(bool attached)
        {
            if (attached)
            {
                File.WriteAllBytes(UsbPrinterFile, new byte[0]);
            }
            else
            {
                File.Delete(UsbPrinterFile);
            }
        }

        /// <summary>FormMain's static fields as a new process of the program has them.</summary>
        public static void NewProcess()
        {
            // Rerunning the static initializer resets FormMain's static fields. Files on disk and
            // open forms stay as they are.
            typeof(FormMain).TypeInitializer.Invoke(null, null);
        }

        /// <summary>A FormMain as Program creates it (the licence check aside), shown, with no saved settings.</summary>
        public static FormMain ShowFormMain(bool usbPrinterAttached)
        {
            AttachUsbPrinter(usbPrinterAttached);
            File.Delete(Path.Combine(DocumentsFolder, "Config.ini"));
            File.Delete(Path.Combine(DocumentsFolder, "data.dat"));
            NewProcess();
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static bool WaitFor(Func<bool> condition)
        {
            // Waits at most 20 seconds, pumping messages so posted notifications and timers run.
            // The caller asserts on the returned value.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>The bytes that reach a printer's file past offset, once count of them have.</summary>
        public static byte[] Printed(string printerFile, long offset, int count)
        {
            WaitFor(() => File.Exists(printerFile) && new FileInfo(printerFile).Length >= offset + count);
            return File.ReadAllBytes(printerFile).Skip((int)offset).ToArray();
        }

        public static long Length(string file)
        {
            return File.Exists(file) ? new FileInfo(file).Length : 0;
        }

        /// <summary>
        /// Runs action while a timer answers its modal windows: each message box is closed and its text
        /// kept; any other modal form is handed to answer.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            // Disposing the timer at the end of the using block stops the answering once action
            // returns.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Ticks only run while action pumps messages, for example inside a modal loop.
                    // A modal window is what lets them run.
                    List<Form> modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
                    // These are the type and field names of the runtime's internal message box
                    // form. If they differ, GetField gives null and the tick throws.
                    List<Form> boxes = modal.Where(f => f.GetType().Name == "MessageBoxForm").ToList();
                    foreach (Form box in boxes)
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                    // Other modal forms are answered only in a tick that closed no box. They are
                    // answered one at a time, topmost first.
                    if (boxes.Count == 0 && modal.Count > 0 && answer != null)
                    {
                        answer(modal.Last());
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }
    }
}
