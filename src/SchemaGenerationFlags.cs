using System;

namespace Intel.DAL.Builders.Private.LogicalBuilders
{
    /// <summary>
    /// Marks the IBuilderMemAddr methods that change the target; both flags are read back by
    /// reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SchemaGenerationFlags : Attribute
    {
        public Boolean FirstFlag { get; }

        public Boolean SecondFlag { get; }

        public SchemaGenerationFlags(Boolean bFirstFlag, Boolean bSecondFlag)
        {
            FirstFlag = bFirstFlag;
            SecondFlag = bSecondFlag;
        }
    }
}
