using System;

namespace PlanCreator.Plan
{
    [Flags]
    public enum fItemStatus
    {
        Ok = 1,
        EB = 2,     //blok neni v zakladne
        ES = 4,     //opakovane ser. cislo
        Err = EB | ES,
        I = 8,      //importovano
        All = Ok | Err | I
    }
}
