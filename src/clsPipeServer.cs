using System.IO;
using System.IO.Pipes;
using System.Threading;
using FolderProtect;

namespace clsPipeServer
{
    /// <summary>
    /// Listens on the program's named pipe. Each client sends one line: clsPIPE.Main.gc_CloseMain
    /// asks the window to close (the uninstaller), clsPIPE.Main.gc_StopServer ends the server.
    /// </summary>
    public class main
    {
        readonly IMyHideCloudCloseInterface refMain;

        public main(IMyHideCloudCloseInterface refMain)
        {
            this.refMain = refMain;
        }

        public void PipeServerStart()
        {
            Thread td = new Thread(PipeServerLoop);
            td.IsBackground = true;
            td.Start();
        }

        void PipeServerLoop()
        {
            while (true)
            {
                string szRequest;
                using (NamedPipeServerStream pipe = new NamedPipeServerStream(clsGlobal.clsGlobal.g_PipeNameOfMainApp, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances))
                {
                    pipe.WaitForConnection();
                    szRequest = new StreamReader(pipe).ReadLine();
                }

                if (szRequest == clsPIPE.Main.gc_StopServer) return;
                if (szRequest == clsPIPE.Main.gc_CloseMain) refMain.CloseByRequest();
            }
        }
    }
}

namespace clsPIPE
{
    /// <summary>
    /// The client side of the program's named pipe.
    /// </summary>
    public class Main
    {
        public const string gc_CloseMain = "CLOSE";
        public const string gc_StopServer = "STOP";

        public void CloseLocalPipeServer(string szPipeName)
        {
            SendMessage(szPipeName, gc_StopServer);
        }

        public bool SendMessage(string szPipeName, string szMessage)
        {
            using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", szPipeName, PipeDirection.Out))
            {
                try
                {
                    pipe.Connect(1000);
                }
                catch (System.TimeoutException)
                {
                    return false;
                }
                StreamWriter writer = new StreamWriter(pipe);
                writer.WriteLine(szMessage);
                writer.Flush();
            }
            return true;
        }
    }
}

namespace FolderProtect
{
    /// <summary>
    /// What the pipe server calls on the main window.
    /// </summary>
    public interface IMyHideCloudCloseInterface
    {
        /// <summary>
        /// Another program (the uninstaller) asks the window to close without the quit question.
        /// </summary>
        void CloseByRequest();
    }
}
