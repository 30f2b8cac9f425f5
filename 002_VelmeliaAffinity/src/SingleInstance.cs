using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Velmelia.Affinity
{
    /// <summary>
    /// Lets one instance of a program run per user session. The first instance owns a named mutex
    /// and listens on a named pipe; a later instance finds the mutex taken, sends its command-line
    /// arguments down the pipe and exits, and the first instance raises ArgumentsReceived with them.
    /// </summary>
    public sealed class SingleInstance : IDisposable
    {
        /// <summary>
        /// How long a second instance waits for the first to accept its arguments.
        /// </summary>
        private const int ConnectTimeoutMilliseconds = 5000;

        private readonly string m_mutexName;
        private readonly string m_pipeName;
        private Mutex m_mutex;
        private bool m_ownsMutex;
        private CancellationTokenSource m_listening;

        /// <summary>
        /// Raised on a worker thread with the arguments that a later instance handed over.
        /// </summary>
        public event Action<string[]> ArgumentsReceived;

        /// <param name="identifier">The program's identifier; programs with the same one share a
        /// single instance.</param>
        public SingleInstance(string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
            {
                throw new ArgumentException("An identifier is needed", nameof(identifier));
            }
            // Mutex and pipe names may not hold a backslash; the user's name keeps two users of
            // one machine apart.
            string name = (identifier + "." + Environment.UserName).Replace('\\', '_');
            m_mutexName = "Local\\" + name + ".SingleInstance";
            m_pipeName = name + ".Arguments";
        }

        /// <summary>
        /// True when this is the first instance, which now owns the mutex until Dispose.
        /// </summary>
        public bool TryClaim()
        {
            if (m_ownsMutex)
            {
                return true;
            }
            m_mutex = new Mutex(true, m_mutexName, out bool createdNew);
            if (!createdNew)
            {
                try
                {
                    // An instance that quit without releasing leaves the mutex abandoned: this
                    // instance then takes it over.
                    createdNew = m_mutex.WaitOne(0);
                }
                catch (AbandonedMutexException)
                {
                    createdNew = true;
                }
            }
            if (!createdNew)
            {
                m_mutex.Dispose();
                m_mutex = null;
            }
            m_ownsMutex = createdNew;
            return m_ownsMutex;
        }

        /// <summary>
        /// The first instance starts accepting the arguments of later instances.
        /// </summary>
        public void StartListening()
        {
            if (!m_ownsMutex)
            {
                throw new InvalidOperationException("Only the first instance listens");
            }
            if (m_listening != null)
            {
                return;
            }
            m_listening = new CancellationTokenSource();
            CancellationToken token = m_listening.Token;
            Task.Run(() => ListenAsync(token));
        }

        private async Task ListenAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    using (NamedPipeServerStream server = new NamedPipeServerStream(m_pipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                    {
                        await server.WaitForConnectionAsync(token).ConfigureAwait(false);
                        string[] args = ReadArguments(server);
                        ArgumentsReceived?.Invoke(args);
                    }
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                catch (Exception e) when (e is IOException || e is InvalidDataException || e is FormatException)
                {
                    // A sender that went away half way, or a malformed message (a negative count,
                    // or a string length that BinaryReader can't read): wait for the next one.
                }
            }
        }

        /// <summary>
        /// A later instance hands its arguments to the first one, the files it names by their full
        /// paths, since the first does not share its folder. False when no first instance took
        /// them in time.
        /// </summary>
        public bool SendArguments(string[] args)
        {
            try
            {
                using (NamedPipeClientStream client = new NamedPipeClientStream(".", m_pipeName, PipeDirection.Out))
                {
                    client.Connect(ConnectTimeoutMilliseconds);
                    WriteArguments(client, (args ?? new string[0]).Select(arg => File.Exists(arg) ? Path.GetFullPath(arg) : arg).ToArray());
                    client.Flush();
                }
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// The arguments as a count followed by each string.
        /// </summary>
        public static void WriteArguments(Stream stream, string[] args)
        {
            using (BinaryWriter writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, true))
            {
                writer.Write(args.Length);
                foreach (string arg in args)
                {
                    writer.Write(arg ?? string.Empty);
                }
            }
        }

        public static string[] ReadArguments(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, System.Text.Encoding.UTF8, true))
            {
                int count = reader.ReadInt32();
                if (count < 0)
                {
                    throw new InvalidDataException("A negative count of arguments");
                }
                List<string> args = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    args.Add(reader.ReadString());
                }
                return args.ToArray();
            }
        }

        public void Dispose()
        {
            if (m_listening != null)
            {
                m_listening.Cancel();
                m_listening.Dispose();
                m_listening = null;
            }
            if (m_mutex != null)
            {
                if (m_ownsMutex)
                {
                    m_mutex.ReleaseMutex();
                }
                m_mutex.Dispose();
                m_mutex = null;
            }
            m_ownsMutex = false;
        }
    }
}
