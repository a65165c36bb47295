using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;

namespace ThermviewPro
{
    public interface ISingleInstanceApp
    {
        bool SignalExternalCommandLineArgs(IList<string> args);
    }

    /// <summary>
    /// One instance at a time: the first launch owns a named mutex and listens on a named pipe of
    /// the same name; a later launch sends its command line there, program path first, and ends.
    /// </summary>
    public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp
    {
        private static Mutex singleInstanceMutex;
        private static string pipeName;
        private static volatile bool listening;

        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            bool firstInstance;
            pipeName = uniqueName;
            singleInstanceMutex = new Mutex(true, uniqueName, out firstInstance);
            if (firstInstance)
            {
                listening = true;
                new Thread(Listen) { IsBackground = true }.Start();
            }
            else
            {
                Send(Environment.GetCommandLineArgs());
            }
            return firstInstance;
        }

        /// <summary>
        /// Releases the mutex, and wakes the listener with an empty message so that it ends.
        /// </summary>
        public static void Cleanup()
        {
            listening = false;
            Send(new string[0]);
            singleInstanceMutex.ReleaseMutex();
            singleInstanceMutex.Dispose();
        }

        private static void Send(string[] args)
        {
            using (var client = new NamedPipeClientStream(".", pipeName, PipeDirection.Out))
            {
                try
                {
                    client.Connect(5000);
                }
                catch (TimeoutException)
                {
                    return; // the first instance is not listening (yet or any more)
                }
                using (var writer = new StreamWriter(client))
                    foreach (string arg in args)
                        writer.WriteLine(arg);
            }
        }

        private static void Listen()
        {
            while (listening)
            {
                var args = new List<string>();
                using (var server = new NamedPipeServerStream(pipeName, PipeDirection.In))
                {
                    server.WaitForConnection();
                    using (var reader = new StreamReader(server))
                        for (string line; (line = reader.ReadLine()) != null;)
                            args.Add(line);
                }
                if (listening)
                    Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                        ((TApplication)Application.Current).SignalExternalCommandLineArgs(args)));
            }
        }
    }
}
