/*
 * Writes records in the same ten-byte layout that PlanFileReader expects, creating or overwriting
 * the file in the constructor.
 */
using System;
using System.IO;
using System.Linq;

namespace PlanCreator
{
    class PlanFileWriter
    {
        BinaryWriter _bw;
        public PlanFileWriter(string name)
        {
            _bw = new BinaryWriter(new FileStream(name, FileMode.Create));
        }

        public void Write(UInt32 sn, byte[] baseId)
        {
            _bw.Write(sn);
            // Reverses a copy so the caller's array stays as it is, then writes its first six
            // bytes; baseId needs at least six bytes.
            byte[] l = (byte[])baseId.Clone();
            Array.Reverse(l);
            _bw.Write(l, 0, 6);
        }

        public void Flush()
        {
            if (_bw != null) _bw.Flush();
        }

        public void Close()
        {
            // Setting the writer to null turns repeated Close calls and later Flush calls into
            // no-ops.
            if (_bw != null)
            {
                _bw.Close();
                _bw = null;
            }
        }
    }
}
