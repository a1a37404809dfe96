/*
 * Holds one plan record, made of a serial number, a byte identifier, a status flag set and a
 * number assigned by the list, and defines the order in which such records sort.
 */
using System;


namespace PlanCreator.Plan
{
    public class Item : IComparable
    {
        public UInt32 Sn;
        public byte[] BaseId;
        public fItemStatus Status;
        /// <summary>
        /// Set by PlanList.Add from its own counter, and never used by CompareTo.
        /// </summary>
        public int Id;

        /// <summary>
        /// Sorts by Sn first. For equal Sn, an item with the Ok flag comes before one without it;
        /// when both items agree on Ok, the shorter BaseId comes first, then the bytes decide one
        /// by one. The Ok tie-break yields only -1 or 1, so the byte loop runs only after the
        /// length comparison returns 0. Any other object type throws ArgumentException.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other is Item)
            {
                Item b = (Item)other;
                int result = this.Sn.CompareTo(b.Sn);
                if (result == 0) //stejna cisla - platne polozky pujdou pred neplatne
                {
                    if (((this.Status & fItemStatus.Ok) > 0) && ((b.Status & fItemStatus.Ok) == 0)) result = -1;
                    else if (((this.Status & fItemStatus.Ok) == 0) && ((b.Status & fItemStatus.Ok) > 0)) result = 1;
                    else
                    {
                        result = this.BaseId.Length.CompareTo(b.BaseId.Length); //kratsi id pujde na zacatek
                    }
                    if (result == 0) //stejne dlouha ID porovna po slozkach
                    {
                        for (int i = 0; i < this.BaseId.Length; i++)
                        {
                            result = this.BaseId[i].CompareTo(b.BaseId[i]);
                            if (result != 0) break;
                        }
                    }
                }
                return result;
            }
            else
                throw new ArgumentException("Object is not compatible");
        }
    }
}
