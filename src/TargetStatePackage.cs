using System;

namespace Intel.DAL.Services.TargetState
{
    /// <summary>
    /// The target locations that IBuilderMemAddr's Read and Write work on. No member of it is
    /// called here, so it holds none.
    /// </summary>
    public class TargetStatePackage
    {
    }
}
