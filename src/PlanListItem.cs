/*
 * Holds a read-only display row built from one plan record, keeping the serial number as an int
 * and the identifier as dash-joined bytes such as "2-5-0".
 */
using System;
using System.Linq;

namespace PlanCreator
{
    class PlanListItem
    {
        public int Index { get; private set; }
        public Int32 Sn { get; private set; }
        public string Id { get; private set; }
        public Plan.fItemStatus Status { get; private set; }
        public PlanListItem(int index, UInt32 sn, byte[] baseId, Plan.fItemStatus status)
        {
            this.Index = index;
            this.Sn = (int)sn;
            this.Id = String.Join("-", baseId);
            this.Status = status;
        }

    }
}
