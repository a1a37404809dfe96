/*
 * Represents a hierarchical identifier as a sequence of integer components, written as
 * dash-separated text such as "2-5-1", and converts it to and from strings and byte arrays. The
 * navigation methods build new instances by cloning or resizing the component array, so they leave
 * the current Id as it is. Equality, hashing and ordering all look at the full component sequence.
 * ToFileId maps deeper identifiers onto a prefix of one or four components.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlanCreator
{
    public class Id : IComparable<Id>
    {
        /// <summary>
        /// Holds the array exactly as given to the int constructor, without copying it, and
        /// ToArray() returns that same array, so writing to either array changes this Id and its
        /// hash.
        /// </summary>
        private int[] _idx;

        public int Uroven { get { return _idx.Length; } }
        public int this[int idx] { get { return _idx[idx]; } }
        
        public Id(params int[] idx) { _idx = idx; }
        /// <summary>
        /// Widens each byte to an int; ToByteArray is the reverse for components from 0 to 255.
        /// </summary>
        public Id(params byte[] idx) 
        {
            _idx = idx.Select(b => (int)b).ToArray();
        }
        public Id() { _idx = new int[0]; }
        
        /// <summary>
        /// Parses dash-separated integers, so "3-1-4" gives {3, 1, 4} and an empty string gives no
        /// components; a part that is not an integer, as in "3--4", makes int.Parse throw.
        /// </summary>
        public Id(string idx)
        {
            if (idx.Length == 0) { _idx = new int[0]; return; }
            string[] p = idx.Split('-');
            _idx = p.Select(s => int.Parse(s)).ToArray();
        }
        
        public int[] ToArray() { return _idx; }
        public int[] ToArray(int startIndex) { return _idx.Skip(startIndex).ToArray(); }

        public override string ToString()
        {
            return string.Join("-", _idx.Select(c => c.ToString()).ToArray());
        }
        public string ToString(int doUrovne)
        {
            // Joins only the first doUrovne components, so "3-1-4" with doUrovne 2 gives "3-1"; a
            // doUrovne above Uroven throws.
            return string.Join("-", _idx.Select(c => c.ToString()).ToArray(), 0, doUrovne);
        }
        /// <summary>
        /// Maps one to three components to the first one and four to six components to the first
        /// four, so "2-5-7" becomes "2" and "2-5-7-1-3" becomes "2-5-7-1"; zero or more than six
        /// components throw.
        /// </summary>
        public Id ToFileId()
        {
            if (Uroven >= 1 && Uroven <= 3)
            {
                return new Id(_idx[0]);
            }
            else if (Uroven >= 4 && Uroven <= 6)
            {
                return new Id(_idx[0], _idx[1], _idx[2], _idx[3]);
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }
        #region Id
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The exact type check means an Id never equals an instance of a derived type, even
            // when the components match.
            if (this.GetType() != obj.GetType()) return false;

            Id b = (Id)obj;
            if (this.Uroven != b.Uroven) return false;
            for (int i = 0; i < Uroven; i++)
                if (this[i] != b[i]) return false;
            
            return true;
        }

        /// <summary>
        /// Runs the FNV-1a offset basis and prime over the components, then mixes the bits further
        /// with shifts and adds.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = unchecked((int)2166136261);
            for (int i = 0; i < _idx.Length; i++)
            {
                // Each component is cast to byte before mixing, so components that differ by a
                // multiple of 256 hash alike; equal Ids still get equal hashes.
                hash = (hash ^ (byte)_idx[i]) * 16777619;
            }
            hash += hash << 13;
            hash ^= hash >> 7;
            hash += hash << 3;
            hash ^= hash >> 17;
            hash += hash << 5;
            return hash;
        }

        /// <summary>
        /// Orders by component count first, so "9" sorts before "1-1"; only Ids of the same length
        /// are compared component by component, and "1-2" against "1-5" gives -3.
        /// </summary>
        public int CompareTo(Id other)
        {
            int vysl = Uroven - other.Uroven;
            if (vysl == 0)
            {
                for (int i = 0; i < Uroven; i++)
                {
                    if (this[i] != other[i])
                    {
                        vysl = this[i] - other[i];
                        break;
                    }
                }
            }

            return vysl;
        }
        #endregion
        public Id GetDec() { return GetDec(Uroven); }
        public Id GetInc() { return GetInc(Uroven); }
        /// <summary>
        /// Tests whether the last component is 1; an empty Id throws IndexOutOfRangeException.
        /// </summary>
        public bool isFirst() { return _idx[_idx.Length - 1] == 1; }
        /// <summary>
        /// True when parId is a prefix of this Id, which includes the cases where both are equal or
        /// parId is empty.
        /// </summary>
        public bool EqualsParrent(Id parId) 
        {
            if(this.Uroven < parId.Uroven) return false;
            for (int i = 0; i < parId.Uroven; i++)
                if (this._idx[i] != parId._idx[i]) return false;

            return true;
        }
        public Id GetParrent()
        {
            // Drops the last component, so "2-5-1" becomes "2-5"; the Id needs at least one
            // component, because a negative array size throws.
            int[] newIdx = new int[this.Uroven - 1];
            for (int i = 0; i < newIdx.Length; i++) newIdx[i] = _idx[i];

            return new Id(newIdx);
        }
        /// <summary>
        /// Compares only the first parrent.Uroven components and returns the first difference, or 0
        /// when this Id starts with parrent; this Id must have at least that many components.
        /// </summary>
        public int CompareToParrent(Id parrent)
        {
            int vysl = 0;
            for (int i = 0; i < parrent.Uroven; i++)
            {
                vysl = this._idx[i] - parrent._idx[i];
                if (vysl != 0) break;
            }

            return vysl;
        }
        public Id GetDec(int decUroven)
        {
            int[] newIdx = (int[])_idx.Clone();
            // decUroven counts from one, so "2-3" with decUroven 1 gives "1-3"; the parameterless
            // overload changes the last component.
            newIdx[decUroven - 1]--;
            return new Id(newIdx);
        }
        public Id GetInc(int incUroven)
        {
            int[] newIdx = (int[])_idx.Clone();
            // Works like GetDec with the opposite sign, so "2-3".GetInc(2) gives "2-4".
            newIdx[incUroven - 1]++;
            return new Id(newIdx);
        }
        public Id GetFirstSubId()
        {
            int[] newIdx = new int[this.Uroven + 1];
            _idx.CopyTo(newIdx, 0);
            // Appends a component of 1, so "2-3" yields its first child "2-3-1".
            newIdx[newIdx.Length - 1] = 1;
            return new Id(newIdx);
        }
        public byte[] ToByteArray()
        {
            // Casts each component to byte, so components outside 0 to 255 do not survive a round
            // trip through Id(byte[]).
            return _idx.Select(i => (byte)i).ToArray();
        }

    }
}
