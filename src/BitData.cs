using System;

namespace Intel.DAL.Common.BinaryUtilities
{
    /// <summary>
    /// Data written to or identifying a target location. IBuilderMemAddr takes it as a parameter
    /// and calls none of its members, so it holds none.
    /// </summary>
    public class BitData
    {
    }
}
