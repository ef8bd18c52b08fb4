using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Passes messages from a later launch of the Desktop to the first one over a named pipe. A
/// message is a type ("FILENAME" or "FOCUS") and its parameters, sent as two lines, one message per
/// connection.
/// </summary>
internal class IpcManager
{
    internal const string MessageType_Filename = "FILENAME";

    internal const string MessageType_Focus = "FOCUS";

    /// <summary>
    /// Milliseconds a sender waits for the first instance to accept the connection.
    /// </summary>
    private const int ks_iConnectTimeout = 5000;

    /// <summary>
    /// Milliseconds a starting instance waits to find out whether a first instance listens.
    /// </summary>
    private const int ks_iProbeTimeout = 300;

    /// <summary>
    /// Named after the product and the user, like the mutex, so each user's first instance has its
    /// own pipe.
    /// </summary>
    private static string PipeName => $"{Application.ProductName}.{Environment.UserName}.Ipc";

    /// <summary>
    /// Starts a background thread that accepts one connection after the other and hands each
    /// message to the callback, on that thread. The thread ends with the process.
    /// </summary>
    internal void StartListening(Action<string, string> acMessageReceived)
    {
        var thr = new Thread(() => Listen(acMessageReceived))
        {
            IsBackground = true,
            Name = nameof(IpcManager)
        };
        thr.Start();
    }

    /// <summary>
    /// Whether a first instance listens on the pipe. Under Mono a named mutex is seen by its own
    /// process only, so this is how a later launch finds the first one there. The probe connection
    /// carries no message type, which the first instance ignores.
    /// </summary>
    internal static bool IsFirstInstanceListening()
    {
        try
        {
            using var npcs = new NamedPipeClientStream(".", PipeName, PipeDirection.Out);
            npcs.Connect(ks_iProbeTimeout);
            return true;
        }
        catch (Exception exc) when (exc is TimeoutException or IOException)
        {
            return false;
        }
    }

    /// <summary>
    /// The name is sent as a full path, because the first instance may have another working
    /// directory.
    /// </summary>
    internal void SendFilename(string strFilename)
    {
        Send(MessageType_Filename, Path.GetFullPath(strFilename));
    }

    internal void SendFocus()
    {
        Send(MessageType_Focus, string.Empty);
    }

    private static void Listen(Action<string, string> acMessageReceived)
    {
        NamedPipeServerStream npss = NewServerStream();

        while (true)
        {
            string strMessageType;
            string strMessageParameters;

            try
            {
                npss.WaitForConnection();

                // The next instance is opened before this one is closed, so the pipe never
                // disappears between two messages; under Mono a sender would otherwise reach a
                // pipe that is going away and its message would be lost.
                NamedPipeServerStream npssConnected = npss;
                npss = NewServerStream();

                using var sr = new StreamReader(npssConnected, Encoding.UTF8);
                strMessageType = sr.ReadLine() ?? string.Empty;
                strMessageParameters = sr.ReadLine() ?? string.Empty;
            }
            catch (Exception exc)
            {
                ServiceFacade.Logger?.MayLogMessageException(nameof(IpcManager), nameof(Listen), exc);
                Thread.Sleep(1000);
                continue;
            }

            try
            {
                acMessageReceived(strMessageType, strMessageParameters);
            }
            catch (Exception exc)
            {
                // A message that arrives before the main window can take it is lost, not fatal.
                ServiceFacade.Logger?.MayLogMessageException(nameof(IpcManager), strMessageType, exc);
            }
        }
    }

    private static NamedPipeServerStream NewServerStream() =>
        new(PipeName, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances);

    private static void Send(string strMessageType, string strMessageParameters)
    {
        using var npcs = new NamedPipeClientStream(".", PipeName, PipeDirection.Out);
        npcs.Connect(ks_iConnectTimeout);

        using var sw = new StreamWriter(npcs, new UTF8Encoding(false));
        sw.WriteLine(strMessageType);
        sw.WriteLine(strMessageParameters);
        sw.Flush();
    }
}
