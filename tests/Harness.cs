using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelsaTia;
using BelsaTia.Properties;
using Devices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the program's windows on one UI thread for the whole test run, as Program.Main would,
    /// and reaches their private members the way the designers wire them.
    /// </summary>
    public static class Ui
    {
        /// <summary>Exceptions that reached the message loop, oldest first.</summary>
        public static readonly System.Collections.Generic.List<Exception> Errors = new System.Collections.Generic.List<Exception>();

        /// <summary>The texts of the message boxes the windows showed, oldest first.</summary>
        public static readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

        static readonly Control marshal = StartThread();

        /// <summary>
        /// Serves the units of a units file (stubs/Devices), USB ones in a folder of this test run
        /// and serial links in the working directory, where the program opens its ports.
        /// </summary>
        public static Host Devices(string units)
        {
            return Host.Start(units);
        }

        /// <summary>Where the USB stand-in looks for announced units in this test run.</summary>
        public static string UsbFolder
        {
            get { return Environment.GetEnvironmentVariable("LIBUSB_STANDIN_DIR"); }
        }

        static Ui()
        {
            string run = Path.Combine(Path.GetTempPath(), "belsatia-tests-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(run);
            Environment.SetEnvironmentVariable("LIBUSB_STANDIN_DIR", Path.Combine(run, "usb"));
            Directory.SetCurrentDirectory(run);
        }

        static Control StartThread()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                // An exception the windows leave to the message loop is kept for the test to see,
                // instead of the modal dialog that would stop the run.
                Application.ThreadException += (s, e) => { lock (Errors) Errors.Add(e.Exception); };
                // A message box a window shows is noted and closed, as a user would, so that the
                // test goes on and can check what it said.
                var closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        lock (Messages) Messages.Add(Field<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                closer.Start();
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return control;
        }

        /// <summary>Runs f on the UI thread and returns its result.</summary>
        public static T Run<T>(Func<T> f)
        {
            T result = default(T);
            Exception error = null;
            marshal.Invoke((MethodInvoker)(() => { try { result = f(); } catch (Exception e) { error = e; } }));
            if (error != null) throw new TargetInvocationException(error);
            return result;
        }

        public static void Run(Action a)
        {
            Run<object>(() => { a(); return null; });
        }

        /// <summary>Waits, letting the UI thread work, until the condition holds; false on time-out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (Run(condition)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Lets the device list probe only these serial ports and no Ethernet address; logging off.</summary>
        public static void Probe(params int[] ports)
        {
            Settings.Default.RS232_auto = false;
            Settings.Default.RS232_liste = string.Join(", ", ports.Select(p => "/dev/ttyUSB" + p));
            Settings.Default.Ethernet_config = false;
            Settings.Default.log = false;
        }

        /// <summary>Starts the main window the way Program.Main does and returns it once shown.</summary>
        public static MainWindow StartProgram()
        {
            var main = Run(() => { var w = new MainWindow(); w.Show(); return w; });
            Assert.True(WaitFor(() => main.MdiChildren.OfType<LasersList>().Any()));
            return main;
        }

        public static void Close(Form form)
        {
            Run(() => form.Close());
        }

        /// <summary>A private field of a window, such as a control the designer declares.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)Find(owner.GetType(), name, t => t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)).GetValue(owner);
        }

        /// <summary>Calls a private method of a window on the UI thread, as its event wiring would.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            var method = Find(owner.GetType(), name, t => t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length));
            return Run(() => method.Invoke(owner, args));
        }

        static T Find<T>(Type type, string name, Func<Type, T> lookup) where T : class
        {
            for (; type != null; type = type.BaseType)
            {
                var found = lookup(type);
                if (found != null) return found;
            }
            throw new MissingMemberException(name);
        }
    }
}
