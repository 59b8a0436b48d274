/*
 * Describes a post-processing result table as two ordered column arrays, frozen and non-frozen,
 * plus matching arrays of merged-header groups that span consecutive columns. Subclasses supply
 * the four arrays through abstract getters that the constructor calls in a fixed order. Each
 * column setter registers names in a lookup and rebuilds the combined array once both halves
 * exist. RemoveColumn and LangUpdate rebuild through the same setters, so they clear the lookup
 * first. Result group, analysis type and PVtifK are carried along for subclasses and callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;

namespace GarbeRex
{
    /// <summary>
    /// 결과표의 헤더와 Column 개수 및 속성을 담당한다. 
    /// </summary>
    public abstract class PostTableSchema : TableSchema, ICloneable
    {
        /// <summary>
        /// A header group spanning MergedColumnCount consecutive columns under ColumnName. A count
        /// of zero marks a side with no grouping: the constructor then counts that side's columns
        /// one by one, and RemoveColumn leaves that side's merged array as it is.
        /// </summary>
        public class MergedColumn
        {
            private int mergedColumnCount;
            private string columnName;
            public MergedColumn(int mergedColumnCount, string columnName)
            {
                this.mergedColumnCount = mergedColumnCount;
                this.columnName = columnName;
            }
            public int MergedColumnCount
            {
                get { return mergedColumnCount; }
            }
            public string ColumnName
            {
                get { return columnName; }
            }
            /// <summary>
            /// A group is never taken to zero this way, because RemoveColumn drops a one-column
            /// group from the array instead; calling this at a count of 1 or less throws.
            /// </summary>
            public void DecreaseColumnCount()
            {
                if (mergedColumnCount <= 1)
                    throw new Exception();

                this.mergedColumnCount--;
            }
        }

        private PostColumnSchema[] _aPrimaryKeyColumn = null;   // key field(s)
        /// <summary>
        /// Frozen columns followed by non-frozen ones, built by SetColumns; stays null until both
        /// halves have been assigned.
        /// </summary>
        private PostColumnSchema[] _aColumn = null;            // all fields
        private PostColumnSchema[] _aColumnInFreeze = null;
        private PostColumnSchema[] _aColumnOutFreeze = null;

        /// <summary>
        /// Frozen groups followed by non-frozen ones, built by SetMergedColumns once both merged
        /// halves are set.
        /// </summary>
        private PostTableSchema.MergedColumn[] _aMergedColumn = null;            // all fields
        private PostTableSchema.MergedColumn[] _aMergedColumnInFreeze = null;
        private PostTableSchema.MergedColumn[] _aMergedColumnOutFreeze = null;

        private PostInnerTableSchema[] _aInnerTableSchema;

        /// <summary>
        /// Holds the name of every column on both sides; Dictionary.Add rejects duplicates, so
        /// names must be unique across both halves.
        /// </summary>
        private Dictionary<string, PostColumnSchema> _dicColumn = new Dictionary<string, PostColumnSchema>();
        private int _separatedCount = 1;

        public abstract string KeyTypeName { get; }

        private UPFResultGroup _resultGroup;
        // 2D해석에서 해석 타입을 구분해서 table 을 정할 경우 사용 
        private UPFAnalType _analType;

        // Eigen mode 별로 Key가 다른 경우 그것에 대한 Key
        private uint _PVtifK;

        /// <summary>
        /// The four abstract getters run here, before the subclass constructor body, so they must
        /// not rely on state that body sets. Columns are assigned before merged groups and frozen
        /// before non-frozen; the second assignment of each pair is the one that builds the
        /// combined array.
        /// </summary>
        protected PostTableSchema()
        {
            PostColumnSchema.ResetId();
            ColumnsInFreeze = GetColumnsInFreeze();
            ColumnsOutFreeze = GetColumnsOutFreeze();
            MergedColumnInFreeze = GetMergedColumnsInFreeze();
            MergedColumnOutFreeze = GetMergedColumnsOutFreeze();

            if (this.ColumnsInFreeze == null || this.ColumnsOutFreeze == null ||
                this.MergedColumnInFreeze == null || this.MergedColumnOutFreeze == null)
                return;

            int columnCnt = 0;
            foreach (PostTableSchema.MergedColumn mc in this.MergedColumns)
            {
                columnCnt += mc.MergedColumnCount;
            }
            if (this.ColumnsInFreeze.Length > 0 && this.MergedColumnInFreeze[0].MergedColumnCount == 0) columnCnt += this.ColumnsInFreeze.Length;
            if (this.ColumnsOutFreeze.Length > 0 && this.MergedColumnOutFreeze[0].MergedColumnCount == 0) columnCnt += this.ColumnsOutFreeze.Length;
        }

        public abstract Object Clone();

        #region Abstract Function
        /// <summary>
        /// ColumnHeader가 Freeze가 되었을 때 사용
        /// 반드시 MergedHeaderInFreeze에서 사용되는 Column수와 같아야만 한다. 
        /// </summary>
        /// <returns>GridColumn 배열</returns>
        protected abstract PostColumnSchema[] GetColumnsInFreeze();
        protected abstract PostColumnSchema[] GetColumnsOutFreeze();
        protected abstract PostTableSchema.MergedColumn[] GetMergedColumnsInFreeze();
        protected abstract PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze();
        #endregion

        public PostTableSchema Parent
        {
            // Returns null when the inherited parent is not a PostTableSchema.
            get { return _parent as PostTableSchema; }
            protected set { _parent = value; }
        }
        public PostColumnSchema[] PrimaryKeyColumns
        {
            get { return _aPrimaryKeyColumn; }
            protected set { _aPrimaryKeyColumn = value; }
        }
        public PostColumnSchema[] ColumnsInFreeze
        {
            get { return _aColumnInFreeze; }
            // Names are added without clearing the lookup, so a second assignment needs _dicColumn
            // cleared beforehand or Add throws on the repeated names; the combined array is
            // rebuilt only when the other half is already set.
            protected set
            {
                _aColumnInFreeze = value;
                if (_aColumnInFreeze != null)
                {
                    foreach (PostColumnSchema header in _aColumnInFreeze)
                    {
                        _dicColumn.Add(header.Name, header);
                    }

                    if (_aColumnOutFreeze != null)
                    {
                        SetColumns();
                    }
                }
            }
        }
        public PostColumnSchema[] ColumnsOutFreeze
        {
            get { return _aColumnOutFreeze; }
            protected set
            {
                _aColumnOutFreeze = value;
                if (_aColumnOutFreeze != null)
                {
                    foreach (PostColumnSchema header in _aColumnOutFreeze)
                    {
                        _dicColumn.Add(header.Name, header);
                    }

                    if (_aColumnInFreeze != null)
                    {
                        SetColumns();
                    }
                }
            }
        }
        public PostColumnSchema[] Columns
        {
            get { return _aColumn; }
        }
        /// <summary>
        /// An unknown name gives null rather than an exception.
        /// </summary>
        public PostColumnSchema this[string columnName]
        {
            get
            {
                if (_dicColumn.ContainsKey(columnName))
                {
                    return _dicColumn[columnName];
                }
                else
                {
                    return null;
                }
            }
        }

        public PostTableSchema.MergedColumn[] MergedColumnInFreeze
        {
            get { return _aMergedColumnInFreeze; }
            protected set
            {
                _aMergedColumnInFreeze = value;
                if (_aMergedColumnInFreeze != null && _aMergedColumnOutFreeze != null)
                {
                    SetMergedColumns();
                }
            }
        }
        public PostTableSchema.MergedColumn[] MergedColumnOutFreeze
        {
            get { return _aMergedColumnOutFreeze; }
            protected set
            {
                _aMergedColumnOutFreeze = value;
                if (_aMergedColumnOutFreeze != null && _aMergedColumnInFreeze != null)
                {
                    SetMergedColumns();
                }
            }
        }
        public PostTableSchema.MergedColumn[] MergedColumns
        {
            get { return _aMergedColumn; }
        }
        public int SeparatedCount
        {
            get { return _separatedCount; }
            protected set { _separatedCount = value; }
        }
        public bool HasInnerTab
        {
            // True for any non-null array, even an empty one.
            get { return !(_aInnerTableSchema == null); }
        }
        public PostInnerTableSchema[] InnerTableSchema
        {
            get { return _aInnerTableSchema; }
            protected set { _aInnerTableSchema = value; }
        }
        public virtual UPFResultGroup ResultGroup
        {
            get { return _resultGroup; }
            protected set { _resultGroup = value; }
        }
        public UPFAnalType AnalType
        {
            get { return _analType; }
            protected set { _analType = value; }
        }
        public uint PVtifK
        {
            // There is no setter; SetPVtifK is the only writer, so every change goes through the
            // PVtifKChanged hook.
            get { return _PVtifK; }
        }

        /// <summary>
        /// 해당 Column이 존재하는 지를 여부를 판단한다.
        /// </summary>
        /// <param name="columnName"> 해당 Column 이름(definition되어 있는 상수를 사용하도록 한다.)</param>
        /// <returns>true : index를 찾은 경우, false : index를 찾지 못한경우 또는 columnName이 잘못된 경우</returns>
        public bool ContainsColumn(string columnName)
        {
            return _dicColumn.ContainsKey(columnName);
        }

        /// <summary>
        /// Both halves must be non-null. For example, frozen ID, X, Z and non-frozen step, SF give
        /// ID, X, Z, step, SF.
        /// </summary>
        public void SetColumns()
        {
            _aColumn = new PostColumnSchema[_aColumnInFreeze.Length + _aColumnOutFreeze.Length];
            Array.ConstrainedCopy(_aColumnInFreeze, 0, _aColumn, 0, _aColumnInFreeze.Length);
            Array.ConstrainedCopy(_aColumnOutFreeze, 0, _aColumn, _aColumnInFreeze.Length, _aColumnOutFreeze.Length);
        }

        /// <summary>
        /// ConstrainedCopy copies references, so each MergedColumn object is shared.
        /// DecreaseColumnCount on one is therefore seen through every array that holds it.
        /// </summary>
        public void SetMergedColumns()
        {
            _aMergedColumn = new PostTableSchema.MergedColumn[_aMergedColumnInFreeze.Length + _aMergedColumnOutFreeze.Length];
            Array.ConstrainedCopy(_aMergedColumnInFreeze, 0, _aMergedColumn, 0, _aMergedColumnInFreeze.Length);
            Array.ConstrainedCopy(_aMergedColumnOutFreeze, 0, _aMergedColumn, _aMergedColumnInFreeze.Length, _aMergedColumnOutFreeze.Length);
        }

        /// <summary>
        /// 해당 column을 제거한다.
        /// </summary>
        /// <param name="column"></param>
        /// <returns>제거되었으면 true(해당 column을 갖고 있지 않다면 false)</returns>
        public bool RemoveColumn(PostColumnSchema column)
        {
            // Needs Columns and both halves to be built. These three checks return false without
            // changing anything when the column is not part of this schema.
            if (!_aColumn.Contains(column))
                return false;
            if (!_aColumnInFreeze.Contains(column) && !_aColumnOutFreeze.Contains(column))
                return false;
            if (!_dicColumn.ContainsKey(column.Name))
                return false;
            // Cleared because the four setter calls at the end re-add every remaining name, and
            // Add would throw on any name still present.
            _dicColumn.Clear();

            bool isAfterColumn = false;

            PostColumnSchema[] freezeSchema, nonFreezeSchema;
            PostTableSchema.MergedColumn[] freezeMergedColumn = null, nonFreezeMergedColumn = null;
            
            // i fills the new array, so when the column is found it equals the column's index
            // within its own half.
            int i = 0;
            int nColumnIndex = 0;
            int nMergedColumnIndex = 0;
             
            // Frozen case: later frozen columns and every non-frozen column move one position
            // left, so their IDs are decreased by one.
            if (_aColumnInFreeze.Contains(column))
            {
                freezeSchema = new PostColumnSchema[_aColumnInFreeze.Length - 1];
                foreach (PostColumnSchema item in _aColumnInFreeze)
                {
                    if (item == column)
                    {
                        nColumnIndex = i;
                        isAfterColumn = true;
                        continue;
                    }

                    if (isAfterColumn)
                        item.DecreaseID();

                    freezeSchema[i++] = item;
                }
                foreach (PostColumnSchema item in _aColumnOutFreeze)
                {
                    item.DecreaseID();
                }
                nonFreezeSchema = _aColumnOutFreeze;

                if (_aMergedColumnInFreeze != null)
                {
                    // A running total of spanned columns is kept, and the first group whose total
                    // passes the removed index holds it. Example: groups 2,1,3 with index 2 give
                    // totals 2 then 3, so the one-column group is dropped, leaving 2,3. With index
                    // 1, the first group shrinks from 2 to 1 and the array object is kept.
                    for (int j = 0; j < _aMergedColumnInFreeze.Length; ++j)
                    {
                        PostTableSchema.MergedColumn c = _aMergedColumnInFreeze[j];
                        // A zero-count group means this side is not grouped, so its merged array
                        // is kept unchanged.
                        if (c.MergedColumnCount == 0)
                        {
                            freezeMergedColumn = _aMergedColumnInFreeze;
                            break;
                        }

                        nMergedColumnIndex += c.MergedColumnCount;
                        if (nMergedColumnIndex > nColumnIndex)
                        {
                            if (c.MergedColumnCount > 1)
                            {
                                c.DecreaseColumnCount();
                                freezeMergedColumn = _aMergedColumnInFreeze;
                            }
                            else
                            {
                                freezeMergedColumn = new PostTableSchema.MergedColumn[_aMergedColumnInFreeze.Length - 1];

                                int k = 0;
                                foreach (PostTableSchema.MergedColumn item in _aMergedColumnInFreeze)
                                {
                                    if(item != c)
                                        freezeMergedColumn[k++] = item;
                                }
                            }
                            break;
                        }
                    }
                }

                nonFreezeMergedColumn = _aMergedColumnOutFreeze;
            }
            else
            {
                // Non-frozen case: only later non-frozen columns shift, so frozen IDs stay as they
                // are.
                nonFreezeSchema = new PostColumnSchema[_aColumnOutFreeze.Length - 1];
                foreach (PostColumnSchema item in _aColumnOutFreeze)
                {
                    if (item == column)
                    {
                        nColumnIndex = i;
                        isAfterColumn = true;
                        continue;
                    }

                    if (isAfterColumn)
                        item.DecreaseID();

                    nonFreezeSchema[i++] = item;
                }

                freezeSchema = _aColumnInFreeze;

                if (_aMergedColumnOutFreeze != null)
                {
                    // The index here is counted from the start of the non-frozen half, so groups
                    // on this side are matched by position within that half alone.
                    for (int j = 0; j < _aMergedColumnOutFreeze.Length; ++j)
                    {
                        PostTableSchema.MergedColumn c = _aMergedColumnOutFreeze[j];
                        if (c.MergedColumnCount == 0)
                        {
                            nonFreezeMergedColumn = _aMergedColumnOutFreeze;
                            break;
                        }

                        nMergedColumnIndex += c.MergedColumnCount;
                        if (nMergedColumnIndex > nColumnIndex)
                        {
                            if (c.MergedColumnCount > 1)
                            {
                                c.DecreaseColumnCount();
                                nonFreezeMergedColumn = _aMergedColumnOutFreeze;
                            }
                            else
                            {
                                nonFreezeMergedColumn = new PostTableSchema.MergedColumn[_aMergedColumnOutFreeze.Length - 1];

                                int k = 0;
                                foreach (PostTableSchema.MergedColumn item in _aMergedColumnOutFreeze)
                                {                                    
                                    if (item != c)
                                        nonFreezeMergedColumn[k++] = item;
                                }
                            }
                            break;
                        }
                    }
                }

                freezeMergedColumn = _aMergedColumnInFreeze;
            }
            // The setters rebuild the lookup and the combined arrays. The frozen setter briefly
            // combines the new frozen half with the old non-frozen one, and the next line replaces
            // that result.
            this.ColumnsInFreeze = freezeSchema;
            this.ColumnsOutFreeze = nonFreezeSchema;
            this.MergedColumnInFreeze = freezeMergedColumn;
            this.MergedColumnOutFreeze = nonFreezeMergedColumn;

            return true;
        }

        public void SetPVtifK(uint PVtifK)
        {
            // The key is stored before the hook runs so that overrides read the new value.
            _PVtifK = PVtifK;
            PVtifKChanged();
        }

        /// <summary>
        /// Rebuilds the column arrays from the getters so that new column objects replace the old
        /// ones. The lookup is cleared first for the same duplicate-name reason as in RemoveColumn,
        /// and the merged arrays are kept as they are.
        /// </summary>
        public override void LangUpdate()
        {
            PostColumnSchema.ResetId();
            _dicColumn.Clear();
            this.ColumnsInFreeze = GetColumnsInFreeze();
            this.ColumnsOutFreeze = GetColumnsOutFreeze();
        }

        /// <summary>
        /// PVtifK 가 변했을 때 행해야 할 작업을 정의합니다.
        /// 이곳을 오버라이드 하기 전 해야 할 일이 있다면 base를 마지막에 호출합니다.
        /// </summary>
        protected virtual void PVtifKChanged()
        {
        }
    }
}
