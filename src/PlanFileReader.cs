/*
 * Reads ten-byte records, each a four-byte serial number followed by six identifier bytes stored
 * in reverse, from a file opened in the constructor and closed once reading ends.
 */
using System;
using System.Linq;
using System.IO;

namespace PlanCreator
{
    class PlanFileReader
    {
        BinaryReader _br;
        public PlanFileReader(string name)
        {
            FileInfo fi = new FileInfo(name);

            // Rejects a file whose size is not a whole number of records before opening it.
            if (fi.Length % 10 != 0) throw new IOException("Wrong file format " + name);

            _br = new BinaryReader(new FileStream(name, FileMode.Open));

        }

        public bool GetNextItem(out uint sn, out byte[] baseId)
        {
            try
            {
                sn = _br.ReadUInt32();
                baseId = _br.ReadBytes(6);
                Array.Reverse(baseId);
                return true;
            }
            catch
            {
                // At the end of the stream ReadUInt32 throws, so the reader closes and reports
                // false; later calls also return false.
                _br.Close();
                sn = 0;
                baseId = null;
                return false;
            }
        }

        public int Count
        {
            get
            {
                return (int)(_br.BaseStream.Length / 10);
            }
        }

    }

}
