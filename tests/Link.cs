using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using EVSALIA.WikiBoard.AddIns.Core;
using EVSALIA.WikiBoard.AddIns.Word;
using Extensibility;
using WordStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One add-in, as Word loads one, and the connected side's end of its pipe.
    /// </summary>
    static class Link
    {
        public static readonly Connect AddIn = new Connect();
        static StreamReader reader;
        static Task<string> pending;

        /// <summary>
        /// Word loads the add-in with a new stand-in application, and the connected side is linked.
        /// </summary>
        public static Application Load()
        {
            var word = new Application();
            Array custom = null;
            AddIn.OnConnection(word, ext_ConnectMode.ext_cm_Startup, AddIn, ref custom);
            Up();
            return word;
        }

        public static void Connect()
        {
            var pipe = new NamedPipeClientStream(".", "EVSALIA.AddIns.Office.Word", PipeDirection.In);
            pipe.Connect(5000);
            reader = new StreamReader(pipe);
            pending = null;
        }

        /// <summary>
        /// Links if there is no link; the service takes a connection on its own thread, so a probe
        /// is sent until one comes through, and it must be the first line.
        /// </summary>
        public static void Up()
        {
            if (reader == null)
                Connect();
            for (var tries = 0; tries < 50; tries++)
            {
                RemoteProxy.Execute(OfficeType.Word, "linked");
                if (Arrived(100))
                    break;
            }
            Assert.Equal("linked", Next(false));
        }

        public static void Down()
        {
            reader.Dispose();
            reader = null;
        }

        static bool Arrived(int milliseconds)
        {
            if (pending == null)
                pending = reader.ReadLineAsync();
            return pending.Wait(milliseconds);
        }

        /// <summary>
        /// The next line, null at the end of the stream; fails after five seconds.
        /// </summary>
        public static string Next(bool skipProbes = true)
        {
            Assert.True(Arrived(5000), "nothing came from the add-in");
            var line = pending.Result;
            pending = null;
            if (line == null)
                reader = null;
            return skipProbes && line == "linked" ? Next() : line;
        }

        public static void Expect(params string[] lines)
        {
            foreach (var line in lines)
                Assert.Equal(line, Next());
        }
    }
}
