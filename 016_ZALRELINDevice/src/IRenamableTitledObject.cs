/*
 * Redeclares Title with a setter, so titled objects can be renamed.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IRenamableTitledObject : ITitledObject
    {
        String Title { get; set; }
    }
}
