/*
 * Declares a plan that can report whether it contains a given UInt32 value.
 */
using System;

namespace PlanCreator
{
    public interface IPlan
    {
        bool Contains(UInt32 sn);
    }
}
