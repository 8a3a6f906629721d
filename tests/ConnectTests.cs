using System;
using System.Threading;
using Extensibility;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Word's stand-in drives the add-in; what the connected side reads is checked. A step that
    /// must send nothing is followed by one that sends something else.
    /// </summary>
    public class ConnectTests
    {
        [Fact]
        public void OpenIsReportedOnceWordLoadsTheAddIn()
        {
            var word = Link.Load();
            word.Run("open a");
            Link.Expect("open", "Activate");
        }

        [Fact]
        public void ActivateIsSilentOnlyForTheOneMinimizedDocument()
        {
            var word = Link.Load();
            word.Run("open a");
            word.Run("minimize a");
            // Expected to send nothing, because a is the document just reported minimized; the
            // Activate expected for the later "activate a" shows that activation is not silent
            // once b is open.
            word.Run("activate a");
            word.Run("open b");
            word.Run("activate a");
            Link.Expect("open", "Activate", "WindowMinimize", "open", "Activate", "Activate");
        }

        [Fact]
        public void WindowSizeReportsMinimizeOnlyForTheLastDocument()
        {
            var word = Link.Load();
            word.Run("open a");
            word.Run("minimize a");
            word.Run("maximize a");
            word.Run("open b");
            // With a and b both open, minimizing b is expected to send nothing, and "normal b" is
            // expected to send Activate, just as "maximize a" did.
            word.Run("minimize b");
            word.Run("normal b");
            Link.Expect("open", "Activate", "WindowMinimize", "Activate", "open", "Activate", "Activate");
        }

        [Fact]
        public void CloseIsReportedForTheLastDocumentAndNeverCancelled()
        {
            var word = Link.Load();
            word.Run("open a");
            word.Run("open b");
            // Closing a while b is still open is expected to send nothing; once b is the only
            // document, its minimize and close are reported.
            word.Run("close a");
            word.Run("minimize b");
            word.Run("close b");
            Link.Expect("open", "Activate", "open", "Activate", "WindowMinimize", "close");
            // No document is left, so neither close was cancelled through DocumentBeforeClose.
            Assert.Equal(0, word.Documents.Count);
        }

        [Fact]
        public void DisconnectionReleasesTheLinkAndSendsNothingMore()
        {
            var word = Link.Load();
            Array custom = null;
            Link.AddIn.OnDisconnection(ext_DisconnectMode.ext_dm_UserClosed, ref custom);
            // Null means the reading end saw the pipe end, so the add-in released its link on
            // disconnection.
            Assert.Null(Link.Next());
            Link.Connect();
            // Let the service take the new link, so that a wrong send would reach it.
            Thread.Sleep(200);
            word.Run("open a");
            // If "open a" had sent lines over the new link, the probe check inside Load would read
            // "open" instead of "linked" and fail.
            Link.Load().Run("open b");
            Link.Expect("open", "Activate");
        }

        [Fact]
        public void LinkWhoseOtherEndHasGoneIsDroppedAndTheNextClientServed()
        {
            var word = Link.Load();
            // With the reader disposed, the writes for both opens hit a pipe with no reader, so
            // neither line is expected to arrive after Up links a new client.
            Link.Down();
            word.Run("open a");
            word.Run("open b");
            Link.Up();
            word.Run("activate a");
            Link.Expect("Activate");
        }
    }
}
