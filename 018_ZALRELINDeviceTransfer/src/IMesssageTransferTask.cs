/*
 * Extends the attachment content transfer contract with a settable, non-generic collection whose
 * element type is unconstrained.
 */
using System.Collections.Generic;
using System.Collections;

namespace ZALRELIN.Device.Transfer
{
    public interface IMesssageTransferTask : IAttachmentContentTransferTask
    {
        ICollection TransferThreads
        {
            get;
            set;
        }
    }
}
