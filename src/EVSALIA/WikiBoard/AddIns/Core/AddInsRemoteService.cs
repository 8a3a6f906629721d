using System.IO.Pipes;
using System.Threading;
namespace EVSALIA.WikiBoard.AddIns.Core
{
    /// <summary>
    /// The pipe service the connected side links to; RemoteProxy sends over the link it keeps.
    /// </summary>
    public class AddInsRemoteService
    {
        /// <summary>
        /// Listens on a background thread and returns at once; the newest connection is the link,
        /// and after a link ends the next connection is still accepted.
        /// </summary>
        public void StartAddinService(OfficeType officeType)
        {
            new Thread(() => Listen(officeType)) { IsBackground = true }.Start();
        }

        void Listen(OfficeType officeType)
        {
            while (true)
            {
                var pipe = new NamedPipeServerStream("EVSALIA.AddIns.Office." + officeType, PipeDirection.Out, NamedPipeServerStream.MaxAllowedServerInstances);
                pipe.WaitForConnection();
                lock (RemoteProxy.Links)
                {
                    RemoteProxy.Drop(officeType);
                    RemoteProxy.Links[officeType] = pipe;
                }
            }
        }

        /// <summary>
        /// 记录连接所服务的程序；null 释放连接
        /// </summary>
        public void SetAddInsActionApplication(OfficeType officeType, object application)
        {
            lock (RemoteProxy.Links)
            {
                if (application != null)
                {
                    RemoteProxy.Applications[officeType] = application;
                }
                else
                {
                    RemoteProxy.Applications.Remove(officeType);
                    RemoteProxy.Drop(officeType);
                }
            }
        }
    }
}
