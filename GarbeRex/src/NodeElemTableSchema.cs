/*
 * Supplies the frozen columns shared by node and element result tables: an ID, plus X and Z
 * coordinates formatted with "g4" in the length unit. It also gives one merged-header entry with
 * count zero for each side, titled with KeyTypeName on the frozen side and untitled on the other.
 */
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// 절점과 요소 table Scheme
    /// </summary>
    public abstract class NodeElemTableSchema : PostTableSchema
    {
        protected override PostColumnSchema[] GetColumnsInFreeze()
        {
            PostColumnSchema[] aColumn = new PostColumnSchema[]
			{
                new PostColumnSchema("ID", typeof(uint)),
                new PostColumnSchema("X", typeof(double), "g4", D_UNITSYS._LENGTH),
                new PostColumnSchema("Z", typeof(double), "g4", D_UNITSYS._LENGTH)
			};
            return aColumn;
        }

        protected override PostTableSchema.MergedColumn[] GetMergedColumnsInFreeze()
        {
            PostTableSchema.MergedColumn[] mergedColumn = new PostTableSchema.MergedColumn[1];
            // The base constructor calls this before the subclass constructor body runs, so
            // KeyTypeName must not depend on state set there.
            mergedColumn[0] = new PostTableSchema.MergedColumn(0, this.KeyTypeName);
            return mergedColumn;
        }
        protected override PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze()
        {
            PostTableSchema.MergedColumn[] mergedColumn = new PostTableSchema.MergedColumn[1];
            mergedColumn[0] = new PostTableSchema.MergedColumn(0, null);
            return mergedColumn;
        }
    }
}
