using System;

namespace WelvoLor
{
    /// <summary>
    /// Load balancing: state read from the service's registry values, changes sent as LBCommand.
    /// </summary>
    internal class LB : ILB
    {
        public bool IsAvailable
        {
            get { return REGISTRY.GetDW(null, "LBAvailable") != 0; }
        }
        public bool LBEnabled
        {
            get { return REGISTRY.GetDW(null, "LBEnabled") != 0; }
            set
            {
                if (!PIPE_HELPER.SetLBEnable(value))
                    throw new Exception("E/S Service Failure");
            }
        }
        public ulong LBWeightMode
        {
            get { return REGISTRY.GetDW(null, "LBWeightMode"); }
            set
            {
                if (!PIPE_HELPER.SetLBWeightMode(value))
                    throw new Exception("E/S Service Failure");
            }
        }
        public bool LBPaused
        {
            get { return REGISTRY.GetDW(null, "LBPaused") != 0; }
            set
            {
                if (!PIPE_HELPER.SetLBPaused(value))
                    throw new Exception("E/S Service Failure");
            }
        }
    }
}
