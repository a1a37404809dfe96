/*
 * Enumerates kinds of plan change: load, save, import, addition, or other.
 */
using System;

namespace PlanCreator
{
    public enum eTypZmenyPlanu
    {
        Others,
        Load,
        Save,
        Import,
        Added
    }
}
