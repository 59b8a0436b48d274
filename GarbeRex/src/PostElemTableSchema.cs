/*
 * Abstract schema hierarchy for element result tables. Parent schemas return null for every column
 * set and only group the inner tabs. Inner schemas take the parent in their constructor, clear
 * CommandName and read ResultGroup from it. NodeElemInnerTableSchema adds the frozen ID, X and Z
 * columns and a merged header over column 0 labelled with KeyTypeName, which the Elem subclasses
 * set to Elem.
 */
using gdbAdapter;
using GTS2D_adp;
using MLib;

namespace GarbeRex
{
	#region PostElemTableSchema

	public abstract class PostElemTableSchema : NodeElemTableSchema
	{
		private uint _nElemType;

		/// <summary>
		/// Set only by subclasses through the protected setter; PostParentElemTableSchema keeps its
		/// own copy because it sits on the parent branch of the hierarchy.
		/// </summary>
		public uint ElemType
		{
			get { return _nElemType; }
			protected set { _nElemType = value; }
		}

		public override string KeyTypeName
		{
			get { return "Elem"; }
		}

		protected PostElemTableSchema()
		{
		}
	}

	#endregion

	#region ParentSchema

	public abstract class PostParentTableSchema : PostTableSchema
	{
		protected PostParentTableSchema()
		{
		}

		protected override PostColumnSchema[] GetColumnsInFreeze()
		{
			return null;
		}

		protected override PostColumnSchema[] GetColumnsOutFreeze()
		{
			return null;
		}

		protected override PostTableSchema.MergedColumn[] GetMergedColumnsInFreeze()
		{
			return null;
		}

		protected override PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze()
		{
			return null;
		}
	}

	public abstract class NodeElemParentTableSchema : PostParentTableSchema
	{
		protected NodeElemParentTableSchema()
		{
		}
	}

	public abstract class PostParentElemTableSchema : NodeElemParentTableSchema
	{
		private uint _nElemType;

		public uint ElemType
		{
			get { return _nElemType; }
			protected set { _nElemType = value; }
		}

		public override string KeyTypeName
		{
			get { return "Elem"; }
		}

		protected PostParentElemTableSchema()
		{
		}
	}

	#endregion

	#region InnerSchema

	public abstract class PostInnerTableSchema : PostTableSchema
	{
		public PostInnerTableSchema( PostTableSchema parent )
		{
			CommandName = string.Empty;
			Parent = parent;
			Icon = null;
		}

		public override UPFResultGroup ResultGroup
		{
			// Read from the parent on every access, so a null Parent makes this getter throw.
			get { return Parent.ResultGroup; }
		}
	}

	public abstract class NodeElemInnerTableSchema : PostInnerTableSchema
	{
		public NodeElemInnerTableSchema( PostTableSchema parent )
			: base( parent )
		{
		}

		protected override PostColumnSchema[] GetColumnsInFreeze()
		{
			return new PostColumnSchema[]
			{
				new PostColumnSchema("ID", typeof( uint )),
				new PostColumnSchema("X", typeof( double ), "g4", D_UNITSYS._LENGTH),
				new PostColumnSchema("Z", typeof( double ), "g4", D_UNITSYS._LENGTH)
			};
		}

		protected override PostTableSchema.MergedColumn[] GetMergedColumnsInFreeze()
		{
			return new PostTableSchema.MergedColumn[]
			{
				new PostTableSchema.MergedColumn( 0, KeyTypeName )
			};
		}

		protected override PostTableSchema.MergedColumn[] GetMergedColumnsOutFreeze()
		{
			return new PostTableSchema.MergedColumn[]
			{
				new PostTableSchema.MergedColumn( 0, null )
			};
		}
	}

	public abstract class PostInnerElemTableSchema : NodeElemInnerTableSchema
	{
		public PostInnerElemTableSchema( PostTableSchema parent )
			: base( parent )
		{
		}

		public override string KeyTypeName
		{
			get { return "Elem"; }
		}
	}

	#endregion
}
