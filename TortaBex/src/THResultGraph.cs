using System;
using System.Collections.Generic;
using System.Linq;
using gdbAdapter;
using GTS2D_adp;

namespace TortaBex
{
	/// <summary>
	/// The time-history result graph of the Dynamic module: FLIPTHResultGraph's window and chart with
	/// THResultGraphTree in place of the FLIP graph tree. The checked result functions (THRD) are drawn
	/// from their stored time-history results (FTHR records of kind 5) with their THGO graph styles.
	/// </summary>
	public class THResultGraph : FLIPTHResultGraph
	{
		/// <summary>
		/// Kind code of a result function in the series pairs, after FLIPTHResultGraph's 1 to 4.
		/// </summary>
		private const int EnumTypeThrd = 5;

		private THResultGraphTree _tree = new THResultGraphTree();

		public THResultGraph()
		{
			// Every function type is listed.
			_tree.FuncType = -1;
			_tree.Bounds = mTreeView.Bounds;
			_tree.Anchor = mTreeView.Anchor;
			mTreeView.Parent.Controls.Add( _tree );
			_tree.BringToFront();
			mTreeView.Hide();
			// The tree makes its root on its own Load, so the sets are added after that.
			_tree.Load += ( s, e ) => _tree.ReMakeTSetTree();
			_tree.AfterSelect += ( s, e ) => mTreeView_AfterSelect( s, e );
		}

		protected override List<KeyValuePair<int, uint>> GetCheckedPair()
		{
			List<uint> lstThrdK = new List<uint>();
			_tree.GetCheckedThrdK( ref lstThrdK );
			return lstThrdK.Select( k => new KeyValuePair<int, uint>( EnumTypeThrd, k ) ).ToList();
		}

		protected override KeyValuePair<int, uint> GetSelectedPair()
		{
			return new KeyValuePair<int, uint>( EnumTypeThrd, _tree.GetSelectedThrdK() );
		}

		protected override MLib.MTreeNode GetTreeNodeByKeyValuePair( KeyValuePair<int, uint> pair )
		{
			return ( pair.Key == EnumTypeThrd ) ? _tree.GetThrdNode( pair.Value ) : null;
		}

		/// <summary>
		/// The set's name with the node or element, labelled as in the tree.
		/// </summary>
		protected override string GetName( KeyValuePair<int, uint> pair )
		{
			T_THRD_CS thrd = new T_THRD_CS();
			T_TSET_CS tset = new T_TSET_CS();
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( pair.Key != EnumTypeThrd || !dBAdapter.isConnectDB() || !dBAdapter.dynaAdapter.GetThrd( pair.Value, thrd )
				|| !dBAdapter.dynaAdapter.GetTset( thrd.TsetK, tset ) ) {
				return string.Empty;
			}
			bool bElem = thrd.nFunctionType >= (int)D_THRD_TYPE.TRUSS && thrd.nFunctionType <= (int)D_THRD_TYPE.HIGH_GND;
			return string.Format( "{0} {1} {2}", tset.strName, bElem ? "Element" : "Node", thrd.SelKey );
		}

		protected override uint GetThgoKByPair( KeyValuePair<int, uint> pair )
		{
			T_THRD_CS thrd = new T_THRD_CS();
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( pair.Key != EnumTypeThrd || !dBAdapter.isConnectDB() || !dBAdapter.dynaAdapter.GetThrd( pair.Value, thrd ) ) {
				return 0;
			}
			return thrd.ThgoK;
		}

		protected override void ResetThgo()
		{
			DBAdapter dBAdapter = DBAdapter.GetDocPoint();
			if( !dBAdapter.isConnectDB() ) return;
			dBAdapter.dynaAdapter.ResetThgo( _tree.GetAllThgoK() );
		}

		/// <summary>
		/// A change of the sets or functions rebuilds the tree (keeping its checks), and the chart is
		/// drawn again from the checks.
		/// </summary>
		public override void UpdateBuffer()
		{
			if( _tree.UpdateBuffer() ) {
				DrawChart( GetCheckedPair() );
				UpdateGraphOptionAndStyle();
			}
		}
	}
}
