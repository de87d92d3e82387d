/*
 * A read-only title; IRenamableTitledObject adds the setter.
 */
using System;

namespace ZALRELIN.Device
{
    public interface ITitledObject
    {
        String Title { get; }
    }
}
