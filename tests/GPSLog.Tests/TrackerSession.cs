using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GPSLog.SerialPort;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GPSLog.Tests
{
    /// <summary>
    /// The stand-in tracker (stubs/tracker.py) on a pty path of this test's own, stopped on Dispose,
    /// and FrmCommon windows started the way Program.Main starts them.
    /// </summary>
    sealed class TrackerSession : IDisposable
    {
        public readonly string PortPath = Path.Combine(Path.GetTempPath(), "gpslog-test-" + Guid.NewGuid().ToString("N"));
        private readonly Process _tracker;
        private readonly List<string> _lines = new List<string>();
        private readonly List<string> _imageFiles = new List<string>();

        public TrackerSession(params string[] trackerArgs)
        {
            string script = findUp("stubs/tracker.py");
            _tracker = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + PortPath + "\" " + string.Join(" ", trackerArgs))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            _tracker.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _tracker.BeginOutputReadLine();
            WaitFor(() => File.Exists(PortPath));
        }

        /// <summary>
        /// A tracker started with --image of a memory image that fill writes.
        /// </summary>
        public static TrackerSession WithImage(Action<byte[]> fill, params string[] trackerArgs)
        {
            byte[] image = new byte[8192];
            fill(image);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            TrackerSession session = new TrackerSession(new[] { "--image", file }.Concat(trackerArgs).ToArray());
            session._imageFiles.Add(file);
            return session;
        }

        /// <summary>
        /// The frames the tracker has handled, one line each ("I", "R 698 1", "W 816 16 ...").
        /// </summary>
        public string[] Requests
        {
            get { lock (_lines) return _lines.Skip(1).ToArray(); }
        }

        public void WaitForRequests(int count)
        {
            WaitFor(() => Requests.Length >= count);
        }

        /// <summary>
        /// A new main window, its port box set to the tracker and Open pressed; returns once the grid is built.
        /// </summary>
        public FrmCommon OpenForm()
        {
            FrmCommon form = NewForm();
            Connect(form);
            return form;
        }

        public void Connect(FrmCommon form)
        {
            form.cmbPort.Text = PortPath;
            form.btnOpen.PerformClick();
            WaitFor(() => form._isGridBuilt);
        }

        /// <summary>
        /// The tracker stops answering (SIGSTOP) or goes on (SIGCONT).
        /// </summary>
        public void Signal(string signal)
        {
            Process.Start("kill", "-" + signal + " " + _tracker.Id).WaitForExit();
        }

        public void Dispose()
        {
            Program.g_ClsGPSLogCOM.closePort();
            if (!_tracker.HasExited)
                _tracker.Kill();
            _tracker.WaitForExit();
            File.Delete(PortPath);
            foreach (string file in _imageFiles)
                File.Delete(file);
        }

        /// <summary>
        /// As Program.Main does: fresh globals, a new serial link, the main window shown on a thread with a
        /// Windows Forms message context.
        /// </summary>
        public static FrmCommon NewForm()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Program.g_GPRSAuth = new DataStructure.ClsAuth();
            Program.g_BuzzerAuth = new DataStructure.ClsAuth();
            Program.g_PhotoAuth = new DataStructure.ClsAuth();
            for (int i = 0; i < 5; i++)
            {
                Program.g_SMSAuth[i] = new DataStructure.ClsAuth();
                Program.g_CallAuth[i] = new DataStructure.ClsAuth();
            }
            Program.g_devicetype = 0;
            Program.g_ClsGPSLogCOM = new ClsGPSLogCOM();
            FrmCommon form = new FrmCommon();
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs the window's message loop until condition holds; fails after 10 s.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 10000)
                    throw new TimeoutException("condition not met in 10 s");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static string Hex(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        private static string findUp(string relativePath)
        {
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, relativePath);
                if (File.Exists(path))
                    return path;
            }
            throw new FileNotFoundException(relativePath);
        }
    }
}
