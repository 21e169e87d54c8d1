using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Text;
using System.IO.Pipes;

using OMRON.Compolet.CIP;


namespace OmronNJNXClient
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends the controller's variable list. Each record is an int32 name byte length, the
        /// UTF-8 name, then either one int32 0 (scalar) or two int32s, element count and start
        /// index, then an int32 type code. Example: scalar DINT "Ab" is 4+2+4+4 = 14 bytes.
        /// </summary>
        private void DoEdit(NamedPipeClientStream m_Pipe,string host,int port)
        {
            Compolet1.PeerAddress = host;
            Compolet1.LocalPort = port;

            Compolet1.Active = true;

            string[] variableNames = Compolet1.VariableNames;
            int i;
            byte[] nameBytes, b;

            MemoryStream ms = new MemoryStream();

            i=0;
            foreach (string a in variableNames)
            {
                ++i;

                int nVarT;
                VariableInfo v=Compolet1.GetVariableInfo(a);

                nameBytes =System.Text.Encoding.UTF8.GetBytes(a);
                b=BitConverter.GetBytes(nameBytes.Length);
                ms.Write(b,0,b.Length);
                ms.Write(nameBytes, 0, nameBytes.Length);

                if (v.IsArray)
                {
                    // Only the first dimension is sent for multi-dimensional arrays.
                    b = BitConverter.GetBytes((int)v.NumberOfElements[0]);
                    ms.Write(b, 0, b.Length);
                    b = BitConverter.GetBytes((int)v.StartArrayElements[0]);
                    ms.Write(b, 0, b.Length);
                }
                else
                {
                    b = BitConverter.GetBytes(0);
                    ms.Write(b, 0, b.Length);
                }

                switch (v.Type)
                {
                    case (VariableType)3: nVarT = -1; break;
                    case (VariableType)4: nVarT = 0; break;
                    case (VariableType)5: nVarT = 0; break;
                    case (VariableType)6: nVarT = 0; break;

                    case VariableType.BOOL: nVarT = 4; break;
                    case (VariableType)163: nVarT = 0; break;

                    case VariableType.SINT: nVarT = 0; break;
                    case VariableType.INT: nVarT = 1; break;
                    case VariableType.DINT: nVarT = 1; break;
                    case VariableType.LINT: nVarT = 7; break;

                    case VariableType.USINT: nVarT = 6; break;
                    case VariableType.UINT: nVarT = 6; break;
                    case VariableType.UDINT: nVarT = 7; break;
                    case VariableType.ULINT: nVarT = 3; break;

                    case VariableType.REAL: nVarT = 2; break;
                    case VariableType.LREAL: nVarT = 3; break;

                    case VariableType.STRING: nVarT = 8; break;

                    case VariableType.BYTE: nVarT = 0; break;
                    case VariableType.WORD: nVarT = 0; break;
                    case VariableType.DWORD: nVarT = 1; break;
                    case VariableType.LWORD: nVarT = 3; break;

                    default: nVarT = 5; break;
                }

                // 8 is the same code that DoRead and the write path treat as a string.
                b = BitConverter.GetBytes(nVarT);
                ms.Write(b, 0, b.Length);
            }

            // The header is the body length and then the variable count. It can only be sent once
            // the whole body has been built in memory.
            b = BitConverter.GetBytes((int)ms .Length );
            m_Pipe.Write(b, 0, b.Length);
            b = BitConverter.GetBytes(i);
            m_Pipe.Write(b, 0, b.Length);


            ms.Position = 0;
            ms.CopyTo(m_Pipe );

        }

        /// <summary>
        /// One configured tag. m_index is -1 for a whole variable, otherwise the element index.
        /// m_dev is the name used for reading, m_devL is the full text used for writing, and m_iTy
        /// is the type code, with 8 meaning string.
        /// </summary>
        public struct TagEntry
        {
            public int m_index;
            public string m_dev;
            public string m_devL;//PLC variable name
            public int m_iTy;
        };

        private MemoryStream DoRead(int nTag, TagEntry[] tags, string[] names)
        {
            Hashtable deviceValues;
            // The reply is an int32 tag count, then one entry per tag in file order. Type 8 gives
            // a length byte and that many UTF-8 bytes; any other type gives marker 0xFF and an
            // 8-byte double. Example: one number and the string "OK" take 4 + (1+8) + (1+2) = 16
            // bytes.
            System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRUn Start 003a ");
            deviceValues = Compolet1.ReadVariableMultiple(names);
            System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRUn Start 003b ");
    	    double dIn;
            string szIn;


            MemoryStream ms = new MemoryStream();
            byte[] b,bStr;

            b=BitConverter.GetBytes(nTag);
            ms.Write(b,0,b.Length);

            byte[] lenb = new byte[1];

            for (int i = 0; i < nTag; i++)
            {
                {
                    object objVal;
                    // The lookup uses the base name, so every element tag of one array is served
                    // from the single array read.
                    objVal = deviceValues[tags[i].m_dev];
                    {
                        // This value is sent unchanged when an indexed tag's variable is not an
                        // array, or is an array of a type not listed below.
                        dIn=1e201;
                        szIn = "";
                        if (tags[i].m_index >= 0)
                        {
                            // The tag's index is in the controller's numbering, as a write sends it, so
                            // the array's first element number is taken off to index the zero-based
                            // array that the read returns.
                            if (objVal is System.Array )
                            {
                                     int index = tags[i].m_index - (int)Compolet1.GetVariableInfo(tags[i].m_dev).StartArrayElements[0];
                                     if (objVal is System.Boolean [])
                                    {
                                        if (((System.Boolean[])objVal)[index] == true) dIn = 1d; else dIn = 0d;
                                    }

                                    if (objVal is System.Byte[])
                                    {
                                        dIn = System.Convert.ToDouble ( ((System.Byte[])objVal)[index]);
                                    }

                                    if (objVal is System.Decimal[])
                                    {
                                        dIn = System.Convert.ToDouble ( ((System.Decimal[])objVal)[index]);
                                    }

                                    if (objVal is System.Double[])
                                    {
                                        dIn = ((System.Double[])objVal)[index];
                                    }

                                    if (objVal is System.Int16[])
                                    {
                                        dIn = ((System.Int16[])objVal)[index];
                                    }

                                    if (objVal is System.Int32[])
                    {
                        dIn = ((System.Int32[])objVal)[index];
                                    }

                                    if (objVal is System.Int64[])
                                    {
                                        dIn = ((System.Int64[])objVal)[index];
                                    }

                                    if (objVal is System.Single[])
                            { 
                                            dIn = ((System.Single[])objVal)[index];
                                    }

                                    if (objVal is System.String[])
                                    {
                                        szIn = ((System.String[])objVal)[index];
                                    }
                            }
                        }
                        else
                        {
                            if (tags[i].m_iTy == 8)
                            {
                                szIn = Convert.ToString (objVal);
                            }
                            else
                            {
                                dIn = Convert.ToDouble(objVal);
                            }
                        }

                        if (tags[i].m_iTy == 8)
                        {
                            if (szIn.Length > 0)
                            {
                                bStr = System.Text.Encoding.UTF8.GetBytes(szIn);
                                // The length takes a single byte and 255 marks a number, so at most
                                // 254 bytes are sent, cut where a character starts. An empty string
                                // sends only a zero length byte.
                                int len = Math.Min(bStr.Length, 254);
                                while (len < bStr.Length && (bStr[len] & 0xC0) == 0x80) len--;
                                lenb[0] = (byte)len;
                                ms.Write(lenb, 0, 1);
                                ms.Write(bStr, 0, len);
                            }
                            else
                            {
                                bStr = System.Text.Encoding.UTF8.GetBytes(szIn);
                                lenb[0] = (byte)bStr.Length;
                                ms.Write(lenb, 0, 1);
                                ms.Write(bStr, 0, bStr.Length);
                            }
                        }
                        else
                        {
                            lenb[0] = 0xFF;//255
                            ms.Write(lenb, 0, 1);
                            b = BitConverter.GetBytes(dIn);
                            ms.Write(b, 0, b.Length);
                        }
                    }
                }
            }

            return ms;
        }


        private void DoRun2(NamedPipeClientStream m_Pipe,string path,int pid )
        {
            string szHost;
            int nPort;
            int nTag;
    
            TagEntry[] tags;
    
            Hashtable baseNameSet = new Hashtable ();
            System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRun Start 000");

	
	        String[] baseNames;
            // File layout: two ignored lines, host, port, tag count, then one CSV line per tag.
            // Field 1 is the quoted name and field 2 is the quoted type code.
            using (TextReader sr=new StreamReader(path, Encoding.GetEncoding("shift_jis")))
	        {
    	        sr.ReadLine();
    	        sr.ReadLine();
    	        szHost=sr.ReadLine();
    	        nPort=int.Parse (sr.ReadLine());
                nTag = int.Parse(sr.ReadLine());
	            tags=new TagEntry[nTag];

                for (int i = 0; i < nTag; i++)
                {
                    string[] fields=sr.ReadLine().Split(new Char[]{','});
                    string szDevL = fields[1].Trim(new Char[] { '\"' });
                    tags[i].m_devL = szDevL;
    			
	                // Example: "Var[3]" gives m_dev "Var" and m_index 3, while "Var" gives m_index
	                // -1.
	                string[] t = szDevL.Split(new Char[] {'['});
                    if (t.Length == 1)
                    {
                        tags[i].m_dev = szDevL;
            	        tags[i].m_index=-1;
    	            }
                    else
                    {
                        tags[i].m_dev = t[0];
                        t[1]=t[1].Trim(new Char[] { ']' });
                        tags[i].m_index=int.Parse(t[1]);
    	            }
    	            // The hashtable acts as a set, so each base variable is requested only once
    	            // per read. Its order does not matter because results are looked up by name.
    	            baseNameSet[tags[i].m_dev]=tags[i].m_dev;

                    tags[i].m_iTy=int.Parse(fields[2].Trim(new Char[] { '\"' }));
                }
            }

            Compolet1.PeerAddress=szHost;
            Compolet1.LocalPort =nPort;
            System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRun Start 001");
            Compolet1.Active= true;

            System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRun Start 002 2018");


            baseNames=new String [baseNameSet.Count ];
            int nameIndex=0;
            foreach (System.Collections.DictionaryEntry de in baseNameSet){
                baseNames[nameIndex] =de.Key  as string;
                System.Diagnostics.Trace.WriteLine(baseNames[nameIndex] );
                ++nameIndex;
            }

            {
                System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRun Start 003");
                // This first read checks that the controller answers before any request is served,
                // and its result is thrown away. On failure, closing the pipe is how the parent
                // finds out.
                try
                {
                    DoRead(nTag, tags, baseNames);
                }
                catch(Exception e)
                {
                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRUn Start 003a " + e.Message);
                    m_Pipe.Close();
                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRUn m_Pipe.Close() ");
                    return;
                }
            }

            {
                System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  DoRun Start 004 ");
                Process process = Process.GetProcessById(pid);
                // Read blocks, so a parent exit is usually noticed when the pipe read comes back
                // short, not through this 1 ms poll.
                while (process.WaitForExit(1) == false)
                {
                    int n;
                    int nMode;
                    byte[] b1 = new byte[1];
                    byte[] l1 = new byte[4];


                    n=ReadAll(m_Pipe, l1, 4);
                    // A short count, which comes only at end of pipe, ends the loop.
                    if (n != 4) break;

                    nMode=BitConverter.ToInt32(l1,0);

                    // Mode 99 replies with an int32 body length followed by the DoRead body. Mode
                    // 2 replies with an int32 error flag. Any other mode gets no reply.
                    if (nMode == 99)
                    {
                        MemoryStream ms;

                        try
                        {
                            ms = DoRead(nTag, tags, baseNames);
                        }
                        catch
                        {
                            return;
                        }

                        {
                            byte[] b;
                            b=BitConverter.GetBytes ((int)ms .Length );
                            m_Pipe.Write(b, 0, b.Length);
                        }

                        ms.Position = 0;
                        ms.CopyTo(m_Pipe );
                    }
                    // Request body: an int32 item count, then per item an int32 index into the tag
                    // list, then a marker byte. 255 means an 8-byte double follows; any other
                    // value is the byte length of a UTF-8 string, and 0 means an empty string.
                    // Example: one numeric item is 4+1+8 = 13 bytes.
                    if (nMode == 2)
                    {
                        int errorFlag;
                        byte[] b=new byte[4];

                        errorFlag=0;

                        n=ReadAll(m_Pipe, b, 4);
                        int nT;
                        nT = BitConverter.ToInt32(b, 0);

                        for(int  i=0;i<nT;i++)
                        {
                            int index;
    
                            b = new byte[4];
                            n = ReadAll(m_Pipe, b, 4);
                            index = BitConverter.ToInt32(b, 0);
        
                            m_Pipe.Read(b1, 0, 1);
                            if (b1[0] == 255)
                            {
                                byte[] b8 = new byte[8];
                                n = ReadAll(m_Pipe, b8, 8);
                                Double dDt = BitConverter.ToDouble(b8,0);
                                try
                                {
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE Num111 Compolet1.WriteVariable Start wid=" + index.ToString() + ">" + dDt.ToString() + "<");
                                    // Writes go to the full name from the file, so an indexed tag
                                    // writes only its element.
                                    Compolet1.WriteVariable(tags[index].m_devL, dDt);
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE Num1111 Compolet1.WriteVariable End");
                                }
                                catch
                                {
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE NUm11 Compolet1.WriteVariable Error");
                                    // The flag is 1 if any item failed. The remaining items are
                                    // still read and written, so the pipe stays in step.
                                    errorFlag = 1;
                                }
                            }
                            else
                            {
                                String szDtStr;
                                if (b1[0] > 0)
                                {
                                    int len = b1[0];
                                    b = new byte[len];
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE Str222 b1[0]  = " + len.ToString());
                                    n = ReadAll(m_Pipe, b, b.Length);
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE Str222 le2 " + n.ToString() + " " + len.ToString());
                                    szDtStr = System.Text.Encoding.UTF8.GetString(b);
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE Str222 le2" + szDtStr.Length.ToString());
                                }
                                else
                                {
                                    szDtStr = "";
                                }

                                try
                                {
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE Str222 Compolet1.WriteVariable Start wid=" + index.ToString() + ">" + szDtStr + "<");
                                    Compolet1.WriteVariable(tags[index].m_devL, szDtStr);
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE Str222 Compolet1.WriteVariable End");
                                }
                                catch (Exception e)
                                {
                                    System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE Str222 Compolet1.WriteVariable Error" + e.Message);
                                    errorFlag = 1;
                                }
                            }
                        }

                        System.Diagnostics.Trace.WriteLine("DEBUG2017o  EXE send A len=" + b.Length.ToString());
                        b = BitConverter.GetBytes(errorFlag);
                        System.Diagnostics.Trace.WriteLine("DEBUG2017o  EXE send B len=" + b.Length.ToString());
                        m_Pipe.Write(b, 0, b.Length);
                        System.Diagnostics.Trace.WriteLine("DEBUG2017o  EXE send C len=" + b.Length.ToString());
                    }
                }

                System.Diagnostics.Trace.WriteLine("DEBUG2017o  EXE end");

            }
        }

        // A pipe read can return fewer bytes than asked when a request arrives in pieces, so this
        // reads until count bytes have come or the pipe ends, and returns how many came.
        private static int ReadAll(Stream s, byte[] b, int count)
        {
            int n = 0, r;
            while (n < count && (r = s.Read(b, n, count - n)) > 0) n += r;
            return n;
        }

        public async void DoRun(NamedPipeClientStream m_Pipe,string path,int pid)
        {
            await Task.Run(() =>
            {
                DoRun2(m_Pipe, path, pid);
                Thread.Sleep(5000);
                return;
            });
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
        }

        public void DoRun()
        {
            NamedPipeClientStream m_Pipe = null;

         
            string[] arg = Environment.GetCommandLineArgs();
            // Arguments are mode, pipe name, then path or host, then pid or port.
            if (arg.Length < 5) return;//EXE名+引数３つ以下で起動前に終了。

            if (arg.Length>3)
                if (arg[2] != "") {
                    m_Pipe = new NamedPipeClientStream(".", arg[2], PipeDirection.InOut);
                    // Connect without a timeout waits until the parent's pipe server exists.
                    m_Pipe.Connect();//使用して終了時にclose
                }


            if (arg[1] == "/run")
            {
                string path;
                int pid;
                path=arg [3];
                pid = Convert.ToInt32(arg[4]);
                System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  Start Run2 ");
                DoRun2(m_Pipe, path, pid);//起動成功
                m_Pipe.Close();
                System.Diagnostics.Trace.WriteLine("DEBUG2017o EXE  End Run2 ");
            }
            if (arg[1] == "/test")
            {
                string path;
                int pid;
                path=arg [3];
                pid=Convert.ToInt32(arg[4]);
                DoRun2(m_Pipe, path, pid);//起動確認用
                m_Pipe.Close();
            }

            if (arg[1] == "/edit")
            {
                int port;
                port = Convert.ToInt32(arg[4]);
                DoEdit(m_Pipe,arg[3], port);
                m_Pipe.Close();
                Close();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }
    }
}
