/*
 * Carries a change type together with a total count and a completed count, all set in the
 * constructor and read-only afterwards.
 */
using System;

namespace PlanCreator
{
    public class ZmenaPlanuEventArg : EventArgs
    {
        public int Zpracovat { get; private set; }
        public int Zpracovano { get; private set; }
        public eTypZmenyPlanu Typ { get; private set; }
        public ZmenaPlanuEventArg(eTypZmenyPlanu typ, int celkem, int hotovo)
        {
            // celkem becomes Zpracovat and hotovo becomes Zpracovano.
            this.Zpracovat = celkem;
            this.Zpracovano = hotovo;
            this.Typ = typ;
        }
    }
}
