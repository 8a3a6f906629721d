// Stand-in for the program at the other end of the add-in's link: connects to the Word pipe,
// prints each line the add-in sends, and says when the link ends.
using System;
using System.IO;
using System.IO.Pipes;
namespace ConnectedSide
{
    static class Program
    {
        static void Main()
        {
            using (var pipe = new NamedPipeClientStream(".", "EVSALIA.AddIns.Office.Word", PipeDirection.In))
            {
                // Word's stand-in may not be started yet: wait for the pipe, a minute at most.
                pipe.Connect(60000);
                var reader = new StreamReader(pipe);
                string line;
                while ((line = reader.ReadLine()) != null)
                    Console.WriteLine(line);
                Console.WriteLine("link ended");
            }
        }
    }
}
