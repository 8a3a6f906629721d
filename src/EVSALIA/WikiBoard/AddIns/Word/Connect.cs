/*
 * Connects a running Word instance to a remote add-in service. The constructor creates an
 * AddInsRemoteService and starts it for Word. OnConnection then stores Word's Application,
 * subscribes to five of its events and registers the instance with the service; OnDisconnection
 * clears that registration by passing null. The handlers turn Word events into string commands
 * ("open", "Activate", "WindowMinimize", "close") sent through RemoteProxy.Execute, filtered by
 * how many documents are open and whether the window is minimized. The handlers that read wordApp
 * rely on OnConnection having run first.
 */
using EVSALIA.WikiBoard.AddIns.Core;
using System;
using System.Runtime.InteropServices;
using WORD=Microsoft.Office.Interop.Word;
namespace EVSALIA.WikiBoard.AddIns.Word
{
    [ProgId("EVSALIA.AddIns.Office.Word.Connect"), Guid("8D7D6AE7-5BFA-4385-A75D-D7E4FF39D394"), ComVisible(true)]
    public partial class Connect : Extensibility.IDTExtensibility2
    {
        /// <summary>
        /// Assigned only in OnConnection; the window and close handlers read Documents.Count from
        /// it.
        /// </summary>
        WORD.Application wordApp;
        AddInsRemoteService remoteSv;
        private object applicationObject;
        private object addInInstance;

        public Connect()
        {
            // Created and started when the add-in object is constructed, before OnConnection
            // supplies the Application, so the service runs with no Word instance registered until
            // then.
            remoteSv = new AddInsRemoteService();

            // 启动管道服务
            remoteSv.StartAddinService(OfficeType.Word);
        }

        /// <summary>
        /// Word 加载插件后调用
        /// </summary>
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            applicationObject = application;
            addInInstance = addInInst;
            // The cast throws InvalidCastException if the host object is not a Word Application,
            // and in that case no event gets hooked.
            wordApp = (WORD.Application)application;
            wordApp.DocumentOpen += wordApp_DocumentOpen;
            wordApp.WindowActivate += wordApp_WindowActivate;
            wordApp.WindowDeactivate += wordApp_WindowDeactivate;
            wordApp.WindowSize += wordApp_WindowSize;
            wordApp.DocumentBeforeClose += wordApp_DocumentBeforeClose;
            remoteSv.SetAddInsActionApplication(OfficeType.Word, wordApp);
        }

        void wordApp_WindowSize(WORD.Document Doc, WORD.Window Wn)
        {
            // Any state other than minimized, normal or maximized, is reported as "Activate";
            // restoring a minimized window therefore sends "Activate".
            if (Wn.WindowState != WORD.WdWindowState.wdWindowStateMinimize)
            {
                RemoteProxy.Execute(OfficeType.Word, "Activate");
            }
            else
            {
                // Minimizing sends "WindowMinimize" only while exactly one document is open; with
                // two documents, minimizing one window sends nothing.
                if (wordApp.Documents.Count == 1 && Wn.WindowState == WORD.WdWindowState.wdWindowStateMinimize)
                {
                    // 当前时word程序activewindow == null；
                    // 程序不await异步，因为 Word 会马上关闭，客户端不 await 可能会出现无法完成本操作的情况
                    RemoteProxy.Execute(OfficeType.Word, "WindowMinimize");
                }
            }
        }

        void wordApp_DocumentOpen(WORD.Document Doc)
        {
            RemoteProxy.Execute(OfficeType.Word, "open");
        }

        void wordApp_WindowActivate(WORD.Document Doc, WORD.Window Wn)
        {
            // With a single document, activating a minimized window sends nothing; with any other
            // count, every activation sends "Activate".
            if (wordApp.Documents.Count == 1)
            {
                if (Wn.WindowState != WORD.WdWindowState.wdWindowStateMinimize)
                    RemoteProxy.Execute(OfficeType.Word, "Activate");
            }
            else
                RemoteProxy.Execute(OfficeType.Word, "Activate");
        }

        void wordApp_WindowDeactivate(WORD.Document Doc, WORD.Window Wn)
        {
            // 让插件连接方自己，来检测 WordWindow.WindowState 是否处于最小化来判断是否关闭
        }

        /// <summary>
        /// 安装或卸载后会调用
        /// </summary>
        /// <param name="disconnectMode">关闭模式</param>
        /// <param name="custom">自定义参数</param>
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref Array custom)
        {
            remoteSv.SetAddInsActionApplication(OfficeType.Word, null);
        }

        /// <summary>
        /// Cancel is never assigned, so Word goes on with the close whether or not a message is
        /// sent.
        /// </summary>
        void wordApp_DocumentBeforeClose(WORD.Document Doc, ref bool Cancel)
        {
            // 只有一个文档时发送消息
            if (wordApp.Documents.Count == 1)
            {
                RemoteProxy.Execute(OfficeType.Word, "close");
            }
        }

        public void OnAddInsUpdate(ref Array custom)
        {

        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }
    }
}
