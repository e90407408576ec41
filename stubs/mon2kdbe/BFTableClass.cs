// Stand-in for the table engine mon2kdbe (its BFTableClass), which can't be had here. It reads a
// dBase III table with text (C), number (N) and logical (L) fields into memory, with only the
// members that this program calls. An index is the field of that name; an index over two fields is
// declared in a text file beside the table, with the extension .idx, one Name=Field1,Field2 a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace mon2kdbe
{
    public class BFTableClass
    {
        private const int Found = 7;

        private readonly List<string> fields = new List<string>();
        private readonly List<object[]> records = new List<object[]>();
        private string path;
        private int[] keyFields;
        private int[] order = new int[0];
        private int position;

        public int RecCount
        {
            get { return records.Count; }
        }

        /// <summary>
        /// The current record's number, counted from 1; RecCount + 1 past the last record.
        /// </summary>
        public int RecNo
        {
            get { return position < order.Length ? order[position] : RecCount + 1; }
        }

        /// <summary>
        /// Reads the table; 0 when it is read, 1 when the file is missing or is no dBase III table.
        /// </summary>
        public int Open(string path)
        {
            Close();
            try
            {
                byte[] data = File.ReadAllBytes(path);
                if ((data[0] & 7) != 3)
                    return 1;

                int count = BitConverter.ToInt32(data, 4);
                int headerLength = BitConverter.ToInt16(data, 8);
                int recordLength = BitConverter.ToInt16(data, 10);
                List<char> types = new List<char>();
                List<int> lengths = new List<int>();
                for (int at = 32; data[at] != 0x0D; at += 32)
                {
                    fields.Add(Encoding.ASCII.GetString(data, at, 11).TrimEnd('\0'));
                    types.Add((char)data[at + 11]);
                    lengths.Add(data[at + 16]);
                }

                Encoding latin1 = Encoding.GetEncoding(28591);
                for (int r = 0; r < count; r++)
                {
                    // The first byte of a record is its deletion mark.
                    int at = headerLength + r * recordLength + 1;
                    object[] values = new object[fields.Count];
                    for (int f = 0; f < fields.Count; f++)
                    {
                        values[f] = Parse(types[f], latin1.GetString(data, at, lengths[f]));
                        at += lengths[f];
                    }
                    records.Add(values);
                }
            }
            catch (Exception)
            {
                Close();
                return 1;
            }

            this.path = path;
            SetOrder(null);
            return 0;
        }

        public void Close()
        {
            fields.Clear();
            records.Clear();
            path = null;
            SetOrder(null);
        }

        public void Top()
        {
            position = 0;
        }

        /// <summary>
        /// Moves to the next record; 1 when that moves past the last one, 0 otherwise.
        /// </summary>
        public int Next()
        {
            if (position < order.Length)
                position++;
            return position < order.Length ? 0 : 1;
        }

        public void Go(int recNo)
        {
            int at = Array.IndexOf(order, recNo);
            position = at < 0 ? order.Length : at;
        }

        /// <summary>
        /// Orders the table by the named index; 0 when the table has it, 1 otherwise.
        /// </summary>
        public int SetIndex(string name)
        {
            string[] names = new[] { name };
            string declared = Path.ChangeExtension(path, "idx");
            if (File.Exists(declared))
            {
                foreach (string line in File.ReadAllLines(declared))
                {
                    string[] parts = line.Split('=');
                    if (parts.Length == 2 && string.Equals(parts[0].Trim(), name, StringComparison.OrdinalIgnoreCase))
                        names = parts[1].Split(',');
                }
            }

            int[] keys = names.Select(n => FieldIndex(n.Trim())).ToArray();
            if (keys.Contains(-1))
                return 1;

            SetOrder(keys);
            return 0;
        }

        /// <summary>
        /// Goes to the first record, in index order, whose key is the value; 7 when there is one.
        /// </summary>
        public int Seek(object value)
        {
            return SeekKey(value);
        }

        public int MultiSeek2(object first, object second)
        {
            return SeekKey(first, second);
        }

        /// <summary>
        /// The field's value: a string, a decimal, a bool, or null past the last record or for an
        /// empty number.
        /// </summary>
        public object get_Value(string field)
        {
            int f = FieldIndex(field);
            if (f < 0)
                throw new ArgumentException("No field " + field, "field");
            return position < order.Length ? records[order[position] - 1][f] : null;
        }

        /// <summary>
        /// The field's id as a GUID string in braces; an empty field gives the empty GUID.
        /// </summary>
        public string get_ValueAsGUIDStr(string field)
        {
            string text = Convert.ToString(get_Value(field)).Trim();
            Guid id = text.Length == 0 ? Guid.Empty : new Guid(text);
            return id.ToString("B").ToUpperInvariant();
        }

        private static object Parse(char type, string text)
        {
            switch (type)
            {
                case 'N':
                    text = text.Trim();
                    // Dividing by 1.000... drops the trailing zeros, so 12.00 reads as 12.
                    return text.Length == 0 ? null : (object)(decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture) / 1.000000000000000000000000000000000m);
                case 'L':
                    return "TtYy".IndexOf(text[0]) >= 0;
                default:
                    return text.TrimEnd(' ');
            }
        }

        private int FieldIndex(string name)
        {
            return fields.FindIndex(f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
        }

        private void SetOrder(int[] keys)
        {
            keyFields = keys;
            IEnumerable<int> numbers = Enumerable.Range(1, records.Count);
            if (keys != null)
                numbers = numbers.OrderBy(r => keys.Select(k => records[r - 1][k]).ToArray(), Comparer<object[]>.Create(CompareKeys));
            order = numbers.ToArray();
            position = 0;
        }

        private static int CompareKeys(object[] a, object[] b)
        {
            for (int i = 0; i < a.Length; i++)
            {
                int compared = a[i] is decimal && b[i] is decimal ? ((decimal)a[i]).CompareTo(b[i]) : string.CompareOrdinal(Text(a[i]), Text(b[i]));
                if (compared != 0)
                    return compared;
            }
            return 0;
        }

        private int SeekKey(params object[] values)
        {
            if (keyFields == null || keyFields.Length != values.Length)
                return 0;

            for (int p = 0; p < order.Length; p++)
            {
                object[] record = records[order[p] - 1];
                if (Enumerable.Range(0, values.Length).All(i => Text(record[keyFields[i]]) == Text(values[i])))
                {
                    position = p;
                    return Found;
                }
            }
            return 0;
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
        }
    }
}
