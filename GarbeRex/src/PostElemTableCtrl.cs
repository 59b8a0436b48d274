/*
 * Abstract control layers between PostTableCtrl and the concrete result tables: inner controls
 * bind to a grid component and parent controls to a tab control. PostElemTableCtrl exposes the
 * element type held by its schema, and parent controls throw from GetTableData because their rows
 * are filled by the inner controls.
 */
using System;
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;
namespace GarbeRex
{
	public abstract class PostInnerTableCtrl : PostTableCtrl
	{
		public PostInnerTableCtrl( PostTableSchema schema, NORBEVIAGridPostComponent table )
			: base( schema, table )
		{
		}
	}

	public abstract class PostInnerElemTableCtrl : PostInnerTableCtrl
	{
		public PostInnerElemTableCtrl( PostTableSchema schema, NORBEVIAGridPostComponent table )
			: base( schema, table )
		{
		}
	}

	#region PostElemTableCtrl

	public abstract class PostElemTableCtrl : PostTableCtrl
	{
		public PostElemTableCtrl( PostTableSchema schema, NORBEVIAGridPostComponent table )
			: base( schema, table )
		{
		}

		public uint ElemType
		{
			// Requires a PostElemTableSchema; with any other schema the as-cast yields null and
			// this read throws NullReferenceException.
			get { return ( _schema as PostElemTableSchema ).ElemType; }
		}
	}

	public abstract class PostParentTableCtrl : PostTableCtrl
	{
		public PostParentTableCtrl( PostTableSchema schema, BCGSoft.Controls.TabStrip.TabControlEx tabControl )
			: base( schema, tabControl )
		{
		}

		protected override void GetTableData()
		{
			throw new Exception("ParentTable에 대해서는 GetTableData() 호출되지 않는다.");
		}
	}
	#endregion
}
