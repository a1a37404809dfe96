/*
 * Keeps plan items in a manually grown array whose first _length slots are live, and gives each
 * added item a number from a counter that Clear does not reset. Status tests treat fItemStatus as
 * flags and match an item when it shares any bit with the requested status, so a zero status
 * matches nothing. BaseId queries and deletions compare only as many leading bytes as the given
 * identifier has, from one to six. Deletions compact the array in place and keep the remaining
 * order. Sort orders the live range with Item.CompareTo, which puts equal Sn values next to each
 * other.
 */
using System;
using System.Collections.Generic;

namespace PlanCreator.Plan
{
    class PlanList : IEnumerable<Item>
    {
        /// <summary>
        /// Growth step: the array starts at this size and gains this many slots each time it fills.
        /// </summary>
        private const int CAPACITY_INCR = 500;
        private Item[] _items;
        /// <summary>
        /// Slots from _length up to _capacity are unused and may still hold references to removed
        /// items.
        /// </summary>
        private int _length;
        private int _capacity = CAPACITY_INCR;
        /// <summary>
        /// Next number handed out by Add; it only increases, so numbers stay unique even after
        /// Delete or Clear.
        /// </summary>
        private int _id;

        /// <summary>
        /// Number of live items, not the array capacity.
        /// </summary>
        public int Length { get { return _length; } }

        public PlanList()
        {
            _items = new Item[_capacity];
        }

        public void ClearImportStatus()
        {
            for (int i = 0; i < _length; i++)
            {
                _items[i].Status &= ~fItemStatus.I;
            }
        }

        /// <summary>
        /// Keyed by the number returned from Add, not by position, and found by a linear scan; a
        /// negative or unknown number throws IndexOutOfRangeException in both get and set.
        /// </summary>
        public fItemStatus this[int id]
        {
            get
            {
                if (id < 0) throw new IndexOutOfRangeException();
                for (int i = 0; i < _length; i++)
                {
                    if (_items[i].Id == id)
                        return _items[i].Status;
                }
                throw new IndexOutOfRangeException();
            }
            set
            {
                if (id < 0) throw new IndexOutOfRangeException();
                for (int i = 0; i < _length; i++)
                {
                    if (_items[i].Id == id)
                    {
                        _items[i].Status = value;
                        return;
                    }
                }
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Appends at the end without checking for duplicates, so the same sn and baseId can be
        /// added more than once; the return value is the new item's number.
        /// </summary>
        public int Add(UInt32 sn, byte[] baseId, fItemStatus status)
        {
            // Grows by CAPACITY_INCR when full: the 501st Add resizes the array from 500 to 1000
            // slots and keeps the existing items.
            if (_length >= _capacity)
            {
                _capacity += CAPACITY_INCR;
                Array.Resize(ref _items, _capacity);
            }

            _items[_length] = new Item();
            // Saves the number before the post-increment, so the caller gets the value stored in
            // the new item.
            int vratId = _id;
            _items[_length].Id = _id++;
            // Stores the array as passed, so later writes to it by the caller show up in this
            // item.
            _items[_length].BaseId = baseId;
            _items[_length].Sn = sn;
            _items[_length].Status = status;
            _length++;
            return vratId;
        }

        public void Clear()
        {
            // Resets only the live count; _id keeps counting and the array keeps its capacity.
            _length = 0;
        }

        /// <summary>
        /// True when any live item has this Sn and shares at least one flag with status.
        /// </summary>
        public bool Contains(UInt32 sn, fItemStatus status)
        {
            for (int i = 0; i < _length; i++)
            {
                Item p = _items[i];
                if ((p.Sn == sn) && ((p.Status & status) > 0)) return true;
            }
            return false;
        }

        /// <summary>
        /// Matches by prefix: baseId {2, 5} finds an item whose BaseId is {2, 5, 1, 0, 0, 0}. Each
        /// live item's BaseId needs at least baseId.Length bytes, and a length outside 1 to 6
        /// throws ArgumentException.
        /// </summary>
        public bool Contains(byte[] baseId, fItemStatus status)
        {
            switch (baseId.Length)
            {
                case 1: for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && ((p.Status & status) > 0)) return true;
                    } break;
                case 2: for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && ((p.Status & status) > 0)) return true;
                    } break;
                case 3: for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && (p.BaseId[2] == baseId[2]) && ((p.Status & status) > 0)) return true;
                    } break;
                case 4: for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && (p.BaseId[2] == baseId[2]) && (p.BaseId[3] == baseId[3]) && ((p.Status & status) > 0)) return true;
                    } break;
                case 5: for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && (p.BaseId[2] == baseId[2]) && (p.BaseId[3] == baseId[3]) && (p.BaseId[4] == baseId[4]) && ((p.Status & status) > 0)) return true;
                    } break;
                case 6: for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && (p.BaseId[2] == baseId[2]) && (p.BaseId[3] == baseId[3]) && (p.BaseId[4] == baseId[4]) && (p.BaseId[5] == baseId[5]) && ((p.Status & status) > 0)) return true;
                    } break;
                default:
                    throw new ArgumentException();
            }
            return false;
        }

        /// <summary>
        /// Counts the live items that share any flag with status; each Count overload matches items
        /// the same way as the Contains overload with the same key.
        /// </summary>
        public int Count(fItemStatus status)
        {
            int vysl = 0;
            for (int i = 0; i < _length; i++)
            {
                if ((_items[i].Status & status) > 0)
                    vysl++;
            }
            return vysl;
        }

        public int Count(byte[] baseId, fItemStatus status)
        {
            int vysl = 0;

            switch (baseId.Length)
            {
                case 1:
                    for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && ((p.Status & status) > 0)) vysl++;
                    } break;
                case 2:
                    for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && ((p.Status & status) > 0))
                            vysl++;
                    } break;
                case 3:
                    for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && (p.BaseId[2] == baseId[2]) && ((p.Status & status) > 0)) vysl++;
                    } break;
                case 4:
                    for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && (p.BaseId[2] == baseId[2]) && (p.BaseId[3] == baseId[3]) && ((p.Status & status) > 0)) vysl++;
                    } break;
                case 5:
                    for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && (p.BaseId[2] == baseId[2]) && (p.BaseId[3] == baseId[3]) && (p.BaseId[4] == baseId[4]) && ((p.Status & status) > 0)) vysl++;
                    } break;
                case 6:
                    for (int i = 0; i < _length; i++)
                    {
                        Item p = _items[i];
                        if ((p.BaseId[0] == baseId[0]) && (p.BaseId[1] == baseId[1]) && (p.BaseId[2] == baseId[2]) && (p.BaseId[3] == baseId[3]) && (p.BaseId[4] == baseId[4]) && (p.BaseId[5] == baseId[5]) && ((p.Status & status) > 0)) vysl++;
                    } break;
                default:
                    throw new ArgumentException();
            }
            return vysl;
        }

        public int Count(UInt32 sn, fItemStatus status)
        {
            int vysl = 0;
            for (int i = 0; i < _length; i++)
            {
                if ((_items[i].Sn == sn) && ((_items[i].Status & status) > 0))
                    vysl++;
            }
            return vysl;
        }

        /// <summary>
        /// indexVPoli is the number from Add, not a position; an unknown number throws
        /// IndexOutOfRangeException before anything changes.
        /// </summary>
        public void Delete(int indexVPoli)
        {
            int i = 0;
            for (; i < _length; i++)
            {
                if (_items[i].Id == indexVPoli) break;
            }
            if (i == _length) throw new IndexOutOfRangeException();

            // When the removed item lacks the ES flag, one neighbour with the same Sn loses its ES
            // flag and gains Ok unless it carries EB; the previous neighbour is chosen over the
            // next. Only adjacent items are checked, so this depends on equal Sn values sitting
            // together, as they do after Sort.
            if ((_items[i].Status & fItemStatus.ES) == 0)
            {
                Item p = null;
                if ((i > 0) && (_items[i - 1].Sn == _items[i].Sn))
                {
                    p = _items[i - 1];
                }

                else if ((i + 1 < _length) && (_items[i + 1].Sn == _items[i].Sn))
                {
                    p = _items[i + 1];
                }
                if (p != null)
                {
                    // Clearing ES and setting Ok are separate steps, so a neighbour with EB ends
                    // up with ES cleared but without a newly set Ok.
                    p.Status &= ~fItemStatus.ES;
                    if ((p.Status & fItemStatus.EB) == 0)
                        p.Status |= fItemStatus.Ok;
                }
            }

            // Shifts every later item one slot left and keeps their order; the old last slot still
            // holds a reference but lies past _length.
            for (i++; i < _length; i++)
            {
                _items[i - 1] = _items[i];
            }

            _length--;
        }

        /// <summary>
        /// Removes items in one pass: nalezeno counts the matches so far, and each kept item moves
        /// back by that count. With items A, x, B, x, C where each x matches, B moves to slot 1 and
        /// C to slot 2; the method returns 2 and Length becomes 3.
        /// </summary>
        public int Delete(UInt32 sn, fItemStatus status)
        {
            int nalezeno = 0;

            for (int i = 0; i < _length; i++)
            {
                if ((_items[i].Sn == sn) && ((_items[i].Status & status) > 0))
                {
                    nalezeno++;
                }
                else
                {
                    if (nalezeno > 0)
                    {
                        _items[i - nalezeno] = _items[i];
                    };
                }
            }

            _length -= nalezeno;
            return nalezeno;
        }

        /// <summary>
        /// Uses the same compaction as the Sn overload but with a BaseId prefix match; here a
        /// length outside 1 to 6 throws IndexOutOfRangeException instead of the ArgumentException
        /// thrown by Contains and Count.
        /// </summary>
        public int Delete(byte[] baseId, fItemStatus status)
        {
            int nalezeno = 0;

            switch (baseId.Length)
            {
                case 1: for (int i = 0; i < _length; i++)
                    {
                        if ((_items[i].BaseId[0] == baseId[0]) && ((_items[i].Status & status) > 0))
                        {
                            nalezeno++;
                        }
                        else
                        {
                            if (nalezeno > 0)
                            {
                                _items[i - nalezeno] = _items[i];
                            };
                        }
                    } break;
                case 2: for (int i = 0; i < _length; i++)
                    {
                        if ((_items[i].BaseId[0] == baseId[0]) && (_items[i].BaseId[1] == baseId[1]) && ((_items[i].Status & status) > 0))
                        {
                            nalezeno++;
                        }
                        else
                        {
                            if (nalezeno > 0)
                            {
                                _items[i - nalezeno] = _items[i];
                            }
                        }
                    } break;
                case 3: for (int i = 0; i < _length; i++)
                    {
                        if ((_items[i].BaseId[0] == baseId[0]) && (_items[i].BaseId[1] == baseId[1]) && (_items[i].BaseId[2] == baseId[2]) && ((_items[i].Status & status) > 0))
                        {
                            nalezeno++;
                        }
                        else
                        {
                            if (nalezeno > 0)
                            {
                                _items[i - nalezeno] = _items[i];
                            }
                        }
                    } break;
                case 4: for (int i = 0; i < _length; i++)
                    {
                        if ((_items[i].BaseId[0] == baseId[0]) && (_items[i].BaseId[1] == baseId[1]) && (_items[i].BaseId[2] == baseId[2]) && (_items[i].BaseId[3] == baseId[3]) && ((_items[i].Status & status) > 0))
                        {
                            nalezeno++;
                        }
                        else
                        {
                            if (nalezeno > 0)
                            {
                                _items[i - nalezeno] = _items[i];
                            }
                        }
                    } break;
                case 5: for (int i = 0; i < _length; i++)
                    {
                        if ((_items[i].BaseId[0] == baseId[0]) && (_items[i].BaseId[1] == baseId[1]) && (_items[i].BaseId[2] == baseId[2]) && (_items[i].BaseId[3] == baseId[3]) && (_items[i].BaseId[4] == baseId[4]) && ((_items[i].Status & status) > 0))
                        {
                            nalezeno++;
                        }
                        else
                        {
                            if (nalezeno > 0)
                            {
                                _items[i - nalezeno] = _items[i];
                            }
                        }
                    } break;
                case 6: for (int i = 0; i < _length; i++)
                    {
                        if ((_items[i].BaseId[0] == baseId[0]) && (_items[i].BaseId[1] == baseId[1]) && (_items[i].BaseId[2] == baseId[2]) && (_items[i].BaseId[3] == baseId[3]) && (_items[i].BaseId[4] == baseId[4]) && (_items[i].BaseId[5] == baseId[5]) && ((_items[i].Status & status) > 0))
                        {
                            nalezeno++;
                        }
                        else
                        {
                            if (nalezeno > 0)
                            {
                                _items[i - nalezeno] = _items[i];
                            }
                        }
                    } break;
                default:
                    throw new IndexOutOfRangeException();
            }

            _length -= nalezeno;
            return nalezeno;

        }

        /// <summary>
        /// Takes an array position from 0 to Length-1, unlike the indexer and Delete(int), which
        /// take the number from Add.
        /// </summary>
        public Item GetItem(int indexVPoli)
        {
            return _items[indexVPoli];
        }

        /// <summary>
        /// Yields only the live items, in their current order.
        /// </summary>
        public IEnumerator<Item> GetEnumerator()
        {
            for (int i = 0; i < _length; i++)
            {
                yield return _items[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Sort()
        {
            // Sorts only the live range and leaves the slots past _length alone.
            Array.Sort(_items, 0, _length);
        }
    }
}
