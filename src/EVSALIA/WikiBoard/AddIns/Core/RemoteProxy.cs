using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
namespace EVSALIA.WikiBoard.AddIns.Core
{
    /// <summary>
    /// Sends commands to the connected side over the link AddInsRemoteService keeps for each office type.
    /// </summary>
    public static class RemoteProxy
    {
        internal static readonly Dictionary<OfficeType, PipeStream> Links = new Dictionary<OfficeType, PipeStream>();
        internal static readonly Dictionary<OfficeType, object> Applications = new Dictionary<OfficeType, object>();

        /// <summary>
        /// Writes the command as one line and flushes before returning, so it is out even if Word
        /// closes right after; with no application or no link nothing is sent.
        /// </summary>
        public static void Execute(OfficeType officeType, string command)
        {
            lock (Links)
            {
                PipeStream link;
                if (!Applications.ContainsKey(officeType) || !Links.TryGetValue(officeType, out link))
                    return;
                try
                {
                    var line = Encoding.UTF8.GetBytes(command + "\n");
                    link.Write(line, 0, line.Length);
                    link.Flush();
                }
                catch (IOException)
                {
                    // 连接方已断开
                    Drop(officeType);
                }
            }
        }

        internal static void Drop(OfficeType officeType)
        {
            PipeStream link;
            if (Links.TryGetValue(officeType, out link))
            {
                Links.Remove(officeType);
                link.Dispose();
            }
        }
    }
}
