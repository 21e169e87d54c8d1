// Stand-in for the parent program, a host that is not part of this project. It creates the pipe,
// starts OmronNJNXClient.exe from its own folder with the arguments that the client's DoRun reads,
// sends the requests given on its command line, prints the decoded replies and the variable list,
// and then the client's exit code.
//
//   PipeParent /run <config file> [request ...]
//   PipeParent /test <config file> [request ...]
//   PipeParent /edit <host> <port>
//
// A request is "read" (mode 99) or "write:<item>;<item>..." (mode 2), an item being
// <tag index>=<number>, sent as a double, or <tag index>="<text>", sent as a string.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;

static class Program
{
    static int Main(string[] args)
    {
        string pid = Process.GetCurrentProcess().Id.ToString();
        string pipeName = "njnx" + pid;
        // /run and /test pass on the config file and this process's pid; /edit the host and port.
        string last = args[0] == "/edit" ? args[2] : pid;
        using (NamedPipeServerStream pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut))
        {
            string client = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OmronNJNXClient.exe");
            Process child = Process.Start(new ProcessStartInfo(client, string.Format("{0} {1} \"{2}\" {3}", args[0], pipeName, args[1], last)) { UseShellExecute = false });
            pipe.WaitForConnection();
            try
            {
                if (args[0] == "/edit")
                    PrintVariables(pipe);
                else
                    foreach (string request in args.Skip(2))
                        Send(pipe, request);
            }
            catch (IOException)
            {
                Console.WriteLine("pipe closed, no reply");
            }
            pipe.Close();
            child.WaitForExit();
            Console.WriteLine("client exited with code " + child.ExitCode);
            return child.ExitCode;
        }
    }

    static void Send(Stream pipe, string request)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        if (request == "read")
        {
            w.Write(99);
        }
        else
        {
            string[] items = request.Substring("write:".Length).Split(';');
            w.Write(2);
            w.Write(items.Length);
            foreach (string item in items)
            {
                int eq = item.IndexOf('=');
                string value = item.Substring(eq + 1);
                w.Write(int.Parse(item.Substring(0, eq)));
                if (value.StartsWith("\""))
                {
                    byte[] text = Encoding.UTF8.GetBytes(value.Trim('"'));
                    w.Write((byte)text.Length);
                    w.Write(text);
                }
                else
                {
                    w.Write((byte)255);
                    w.Write(double.Parse(value, CultureInfo.InvariantCulture));
                }
            }
        }
        pipe.Write(ms.ToArray(), 0, (int)ms.Length);
        byte[] reply = ReadExactly(pipe, 4);
        if (request != "read")
        {
            Console.WriteLine("write: error flag " + BitConverter.ToInt32(reply, 0));
            return;
        }
        BinaryReader r = new BinaryReader(new MemoryStream(ReadExactly(pipe, BitConverter.ToInt32(reply, 0))));
        int count = r.ReadInt32();
        string[] values = new string[count];
        for (int i = 0; i < count; i++)
        {
            byte marker = r.ReadByte();
            values[i] = marker == 255
                ? r.ReadDouble().ToString("R", CultureInfo.InvariantCulture)
                : "\"" + Encoding.UTF8.GetString(r.ReadBytes(marker)) + "\"";
        }
        Console.WriteLine("read: " + string.Join(", ", values));
    }

    static void PrintVariables(Stream pipe)
    {
        byte[] header = ReadExactly(pipe, 8);
        int count = BitConverter.ToInt32(header, 4);
        Console.WriteLine("variables: " + count + ", " + BitConverter.ToInt32(header, 0) + " bytes");
        BinaryReader r = new BinaryReader(new MemoryStream(ReadExactly(pipe, BitConverter.ToInt32(header, 0))));
        for (int i = 0; i < count; i++)
        {
            string name = Encoding.UTF8.GetString(r.ReadBytes(r.ReadInt32()));
            int elements = r.ReadInt32();
            string shape = elements == 0 ? "scalar" : elements + " elements from " + r.ReadInt32();
            Console.WriteLine(name + ": " + shape + ", type " + r.ReadInt32());
        }
    }

    /// <summary>
    /// Reads n bytes; throws EndOfStreamException when the pipe closes first.
    /// </summary>
    static byte[] ReadExactly(Stream pipe, int n)
    {
        byte[] b = new byte[n];
        for (int got = 0, read; got < n; got += read)
        {
            read = pipe.Read(b, got, n - got);
            if (read == 0)
                throw new EndOfStreamException();
        }
        return b;
    }
}
