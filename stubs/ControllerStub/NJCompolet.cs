// Stand-in for the controller maker's CIP library and for the controller itself, a device that is
// not here. It holds the controller's variables, read from the plain text file that the
// environment variable NJ_VARIABLES names, and reads and writes act on them in memory.
//
// Table layout: one variable a line, "name type value"; blank lines and lines starting with # are
// skipped. type is a VariableType name. An array is named "name[first..last]" and lists its values
// separated by commas; a scalar's value is the rest of the line. Example:
//   Count DINT 42
//   Temps[1..3] LREAL 20.5, 21, 22.5
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;

namespace OMRON.Compolet.CIP
{
    public enum ConnectionType
    {
        UCMM
    }

    /// <summary>
    /// The CIP elementary data type codes.
    /// </summary>
    public enum VariableType
    {
        BOOL = 0xC1, SINT, INT, DINT, LINT, USINT, UINT, UDINT, ULINT, REAL, LREAL,
        STRING = 0xD0, BYTE, WORD, DWORD, LWORD
    }

    public class VariableInfo
    {
        public bool IsArray { get; internal set; }
        public int[] NumberOfElements { get; internal set; }
        public int[] StartArrayElements { get; internal set; }
        public VariableType Type { get; internal set; }
    }

    public class NJCompolet : Component
    {
        /// <summary>
        /// The type that each variable type's values are held and read in: one that the client's
        /// DoRead takes as a scalar and as the element of an array.
        /// </summary>
        private static readonly Dictionary<VariableType, Type> ElementTypes = new Dictionary<VariableType, Type>
        {
            { VariableType.BOOL, typeof(bool) }, { VariableType.SINT, typeof(short) },
            { VariableType.INT, typeof(short) }, { VariableType.DINT, typeof(int) },
            { VariableType.LINT, typeof(long) }, { VariableType.USINT, typeof(byte) },
            { VariableType.UINT, typeof(int) }, { VariableType.UDINT, typeof(long) },
            { VariableType.ULINT, typeof(decimal) }, { VariableType.REAL, typeof(float) },
            { VariableType.LREAL, typeof(double) }, { VariableType.STRING, typeof(string) },
            { VariableType.BYTE, typeof(byte) }, { VariableType.WORD, typeof(int) },
            { VariableType.DWORD, typeof(long) }, { VariableType.LWORD, typeof(decimal) },
        };

        private class Variable
        {
            public VariableInfo Info;
            public Array Values;
        }

        /// <summary>
        /// Null until the table is first read; then reads and writes act on it.
        /// </summary>
        private Dictionary<string, Variable> table;

        public NJCompolet(IContainer container)
        {
            container.Add(this);
        }

        public bool Active { get; set; }
        public ConnectionType ConnectionType { get; set; }
        public bool DontFragment { get; set; }
        public int HeartBeatTimer { get; set; }
        public int LocalPort { get; set; }
        public string PeerAddress { get; set; }
        public long ReceiveTimeLimit { get; set; }
        public string RoutePath { get; set; }
        public bool UseRoutePath { get; set; }

        public string[] VariableNames
        {
            get { return new List<string>(Table.Keys).ToArray(); }
        }

        public VariableInfo GetVariableInfo(string name)
        {
            return Find(name).Info;
        }

        /// <summary>
        /// A scalar's value, or a copy of an array as a zero-based array, under each name.
        /// </summary>
        public Hashtable ReadVariableMultiple(string[] names)
        {
            Hashtable values = new Hashtable();
            foreach (string name in names)
            {
                Variable v = Find(name);
                values[name] = v.Info.IsArray ? v.Values.Clone() : v.Values.GetValue(0);
            }
            return values;
        }

        /// <summary>
        /// name is "Name" or "Name[i]", i in the controller's numbering; value is converted to the
        /// variable's type.
        /// </summary>
        public void WriteVariable(string name, object value)
        {
            string[] parts = name.Split('[');
            Variable v = Find(parts[0]);
            if (v.Info.IsArray != (parts.Length > 1))
                throw new ArgumentException("an array is written one element at a time: " + name);
            int index = v.Info.IsArray ? int.Parse(parts[1].TrimEnd(']')) - v.Info.StartArrayElements[0] : 0;
            v.Values.SetValue(Convert.ChangeType(value, v.Values.GetType().GetElementType(), CultureInfo.InvariantCulture), index);
        }

        private Variable Find(string name)
        {
            Variable v;
            if (!Table.TryGetValue(name, out v))
                throw new ArgumentException("the controller holds no variable " + name);
            return v;
        }

        private Dictionary<string, Variable> Table
        {
            get
            {
                if (table == null)
                    table = Load(Environment.GetEnvironmentVariable("NJ_VARIABLES"));
                return table;
            }
        }

        private static Dictionary<string, Variable> Load(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new IOException("no variable table: NJ_VARIABLES names no file");
            Dictionary<string, Variable> variables = new Dictionary<string, Variable>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Trim().Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0 || f[0].StartsWith("#"))
                    continue;
                VariableInfo info = new VariableInfo { Type = (VariableType)Enum.Parse(typeof(VariableType), f[1]) };
                string text = f.Length > 2 ? f[2] : "";
                string[] values = { text };
                string[] name = f[0].Split('[');
                if (name.Length > 1)
                {
                    string[] bounds = name[1].TrimEnd(']').Split(new[] { ".." }, StringSplitOptions.None);
                    int first = int.Parse(bounds[0]);
                    info.IsArray = true;
                    info.StartArrayElements = new[] { first };
                    info.NumberOfElements = new[] { int.Parse(bounds[1]) - first + 1 };
                    values = text.Split(',');
                    if (values.Length != info.NumberOfElements[0])
                        throw new FormatException(name[0] + " lists " + values.Length + " values for " + info.NumberOfElements[0] + " elements");
                }
                Type element = ElementTypes[info.Type];
                Array held = Array.CreateInstance(element, values.Length);
                for (int i = 0; i < values.Length; i++)
                    held.SetValue(Convert.ChangeType(values[i].Trim(), element, CultureInfo.InvariantCulture), i);
                variables.Add(name[0], new Variable { Info = info, Values = held });
            }
            return variables;
        }
    }
}
