/*
 * Fills post-processing result grids for selected nodes or elements. Each GetTableData override
 * reads the dialog's selected keys and asks the post adapter for result vectors by entity key. It
 * then looks up mesh coordinates and appends rows through AddRow, either one row per entity or one
 * per point of an element. GetPostVectByEntityK fills idkeyList and All_ in matching order, so
 * idkeyList[i] owns All_[i], and its returned count bounds every loop. Element tables split by
 * element kind: Low variants keep elements whose aInfoK list is empty, and High variants keep
 * those with at least one aInfoK entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GTS2D_adp;
using gdbAdapter;

namespace GarbeRex
{
	/// <summary>
	/// 응력-노드-벡터 계산 테이블(열)을 생산자
	/// </summary>
	public class ResultCalculationTableNodeVectCtrl : PostInnerNodeTableCtrl
	{
		public ResultCalculationTableNodeVectCtrl( PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table )
: base( schema, table )
{

}
		/// <summary>
		/// Builds one row per returned node: its key, its x and z from the mesh, and the first
		/// component of its result vector. Only x and z are read, so positions are shown in the x-z
		/// plane.
		/// </summary>
		protected override void GetTableData()
		{
			uint pvtifK = _schema.Parent.PVtifK;
			uint poKey = ActiveDialog.SelectedPOKey;
			List<uint> nodeIdkeys = ActiveDialog.SelectedIDKeys;

			DBAdapter adp = DBAdapter.GetDocPoint();
			List<uint> idkeyList = new List<uint>();
			List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
			T_NODE_CS nodeInfo = new T_NODE_CS();

			// The return value is the number of entities found, and idkeyList and All_ come back
			// filled in the same order. The loop pairs them by index and does not read nodeIdkeys
			// again.
			int cnt = adp.postAdapter.GetPostVectByEntityK(
				pvtifK,
				nodeIdkeys,
				idkeyList,
				All_
				);
			for ( int i = 0; i < cnt; i++ )
			{
				T_POST_VECT_ALL_CS value = All_[i];
				// nodeInfo is one buffer reused for every node; each GetNode call refills it
				// before its x and z are copied into the row.
				adp.meshAdapter.GetNode( idkeyList[i], nodeInfo );
				AddRow( new object[] {
					idkeyList[i],
					nodeInfo.x,
					nodeInfo.z,
					value.aValue[0]
				} );
			}
		}
	}
	/// <summary>
	/// 응력-노드-스칼라 계산 테이블(열)을 생산자
	/// </summary>
	public class ResultCalculationTableNodeSclrCtrl : PostInnerNodeTableCtrl
	{
		public ResultCalculationTableNodeSclrCtrl( PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table )
			: base( schema, table )
		{

		}
		/// <summary>
		/// Produces the same four columns as the node vector table, taking aValue[0] as the node's
		/// scalar.
		/// </summary>
		protected override void GetTableData()
		{
			uint pvtifK = _schema.Parent.PVtifK;
			uint poKey = ActiveDialog.SelectedPOKey;
			List<uint> nodeIdkeys = ActiveDialog.SelectedIDKeys;

			DBAdapter adp = DBAdapter.GetDocPoint();
			List<uint> idkeyList = new List<uint>();
			List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
			T_NODE_CS nodeInfo = new T_NODE_CS();

			int cnt = adp.postAdapter.GetPostVectByEntityK(
				pvtifK,
				nodeIdkeys,
				idkeyList,
				All_
				);
			for ( int i = 0; i < cnt; i++ )
			{
				T_POST_VECT_ALL_CS value = All_[i];
				adp.meshAdapter.GetNode( idkeyList[i], nodeInfo );
				AddRow( new object[] {
					idkeyList[i],
					nodeInfo.x,
					nodeInfo.z,
					value.aValue[0]
				} );
			}
		}
	}
#region ### EB 다이그램
	/// <summary>
	/// 응력-요소-다이어그램(Low) 테이블(열)을 생산자
	/// </summary>
	public class ResultCalculationTableDgrmLowCtrl : PostInnerElemTableCtrl
	{
		public ResultCalculationTableDgrmLowCtrl( PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table )
			: base( schema, table )
		{

		}
		/// <summary>
		/// Picks its layout from the schema. A part column gives rows per element and checked part,
		/// and a node column gives per-node rows for elements with no aInfoK entries. If the schema
		/// has neither column, no rows are added.
		/// </summary>
		protected override void GetTableData()
		{
			uint pvtifK = _schema.Parent.PVtifK;
			uint poKey = ActiveDialog.SelectedPOKey;
			List<uint> elementIdkeys = ActiveDialog.SelectedIDKeys;

			// The part column is tried first; the node column is used only when no part column
			// exists.
			PostPartColumnSchema sname = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
			PostNodeColumnSchema nname = _schema[PostNodeColumnSchema.NameSC] as PostNodeColumnSchema;

			if ( sname != null )
			{
				uint[] checkedParts = ActiveDialog.SelectedPartNumbers;
				// coPart and types are read with the same index j, so position j of both arrays is
				// one part: its checked flag and its ID.
				bool[] coPart = sname.GetSelectedPartArray( checkedParts );
				uint[] types = sname.GetPartIDArray();

				DBAdapter adp = DBAdapter.GetDocPoint();
				List<uint> idkeyList = new List<uint>();
				List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
				T_PLSIF_CS bc_put = new T_PLSIF_CS();
				T_ELEM_CS eInfo = new T_ELEM_CS();
				T_NODE_CS nodeResult = new T_NODE_CS();
				T_NODE_CS n1 = new T_NODE_CS(),
									n2 = new T_NODE_CS();
				int cnt = adp.postAdapter.GetPostVectByEntityK(
					pvtifK,
					elementIdkeys,
					idkeyList,
					All_
					);
				int checked_part = coPart.Count();
				for ( int i = 0; i < cnt; i++ )
				{
					T_POST_VECT_ALL_CS value = All_[i];
					adp.meshAdapter.GetElem( idkeyList[i], eInfo );
					// The element's first two node keys give the end points n1 and n2 that the
					// interpolation below works between.
					adp.meshAdapter.GetNode( eInfo.aNodeK[0], n1 );
					adp.meshAdapter.GetNode( eInfo.aNodeK[1], n2 );
					adp.meshAdapter.GetNode( idkeyList[i], nodeResult );
					for ( int j = 0; j < checked_part; j++ )
					{
						if ( coPart[j] == true )
						{
							uint part = types[j];

							// Writes an interpolated position back into nodeResult through ref,
							// using the segment from n1 to n2 and the part ID. Each checked part
							// therefore gets its own x and z on the same element.
							sname.GetInterpolatedValue( n1.x, n1.z, n2.x, n2.z, ref nodeResult.x, ref nodeResult.z, part );
							// 5번은 종방향전단
							if ( part != 5 )
							{
								// The value array holds two entries per part slot, and slot j
								// reads aValue[j*2]; for example, j = 2 reads aValue[4].
								AddRow( new object[] {
									idkeyList[i],
									nodeResult.x,
									nodeResult.z,
									part,
									value.aValue[j*2]
								} );
							}
							else
							{
								// For part 5 the entry just before slot j*2 is read; for example,
								// j = 3 reads aValue[5] instead of aValue[6].
								AddRow( new object[] {
									idkeyList[i],
									nodeResult.x,
									nodeResult.z,
									part,
									value.aValue[j*2 - 1]
								} );
							}
						}
					}
				}
			}
			else if (nname != null)
			{
				uint[] checkedNode = ActiveDialog.SelectedNodeFlags;
				// Only flag 1 in the dialog's node selection turns node rows on. Without it the
				// loops still run but add nothing.
				bool top = checkedNode.Contains( 1u );


				DBAdapter adp = DBAdapter.GetDocPoint();
				List<uint> idkeyList = new List<uint>();
				List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
				T_PLSIF_CS bc_put = new T_PLSIF_CS();
				T_ELEM_CS eInfo = new T_ELEM_CS();
				T_NODE_CS nodeInfo = new T_NODE_CS();

				int cnt = adp.postAdapter.GetPostVectByEntityK(
					pvtifK,
					elementIdkeys,
					idkeyList,
					All_
					);
				for ( int i = 0; i < cnt; i++ )
				{
					T_POST_VECT_ALL_CS value = All_[i];
					adp.meshAdapter.GetElem( idkeyList[i], eInfo );

					// Only elements without aInfoK entries are kept here. ncnt is fixed at 4, so
					// the first four aNodeK keys are read, and point inode shows aValue[inode];
					// for example, the third corner shows aValue[2].
					if (eInfo.aInfoK.Count <= 0)
					{
						int ncnt = 4;
						for ( int inode = 0; inode < ncnt; inode++ )
						{
							if ( top == true )
							{
								string nodeNumber = string.Empty;
								adp.meshAdapter.GetNode( eInfo.aNodeK[inode], nodeInfo );
								// The node column receives the key as a string, not as a uint.
								nodeNumber = "" + eInfo.aNodeK[inode];
								AddRow( new object[] { idkeyList[i], nodeInfo.x, nodeInfo.z, nodeNumber, value.aValue[inode] } );
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// 응력-Element-다이어그램(High) 테이블(열)을 생산자
	/// </summary>
	public class ResultCalculationTableDgrmHighCtrl : PostInnerElemTableCtrl
	{
		public ResultCalculationTableDgrmHighCtrl( PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table )
			: base( schema, table )
		{

		}
		/// <summary>
		/// Rows come from the node-column layout, for elements with at least one aInfoK entry, and
		/// each such element gives six points.
		/// </summary>
		protected override void GetTableData()
		{
			//다이어그램(High)은 Sxx,Syy,Sxy,Syz,Szz,Szx를 미리 다 받아! 거기서 선택해서 보여주는거지! 그래서 파트선택 안해! ㅇㅋ?
			uint pvtifK = _schema.Parent.PVtifK;
			uint poKey = ActiveDialog.SelectedPOKey;
			List<uint> elementIdkeys = ActiveDialog.SelectedIDKeys;

			PostPartColumnSchema sname = _schema[PostPartColumnSchema.NameSC] as PostPartColumnSchema;
			PostNodeColumnSchema nname = _schema[PostNodeColumnSchema.NameSC] as PostNodeColumnSchema;

			if ( sname != null )
			{
			}
			else if ( nname != null )
			{
				uint[] checkedNode = ActiveDialog.SelectedNodeFlags;
				bool top = checkedNode.Contains( 1u );

				DBAdapter adp = DBAdapter.GetDocPoint();
				List<uint> idkeyList = new List<uint>();
				List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
				T_PLSIF_CS bc_put = new T_PLSIF_CS();
				T_ELEM_CS eInfo = new T_ELEM_CS();
				T_NODE_CS nodeInfo = new T_NODE_CS();

				int cnt = adp.postAdapter.GetPostVectByEntityK(
					pvtifK,
					elementIdkeys,
					idkeyList,
					All_
					);
				// NNcnt counts the points per element and ncnt the aNodeK ones. Indexes 0 to 3
				// read aNodeK[0..3], while 4 and 5 read aInfoK[0] and aInfoK[1] through inode -
				// ncnt. Point inode always shows aValue[inode], so aInfoK[1] is paired with
				// aValue[5].
				int NNcnt = 6;
				int ncnt = 4;
				for ( int i = 0; i < cnt; i++ )
				{
					T_POST_VECT_ALL_CS value = All_[i];
					adp.meshAdapter.GetElem( idkeyList[i], eInfo );

					if ( eInfo.aInfoK.Count >= 1 )
					{
						for ( int inode = 0; inode < NNcnt; inode++ )
						{
							if (top == true)
							{
							string nodeNumber = string.Empty;
							if ( inode < ncnt )
							{
								adp.meshAdapter.GetNode( eInfo.aNodeK[inode], nodeInfo );
								nodeNumber = "" + eInfo.aNodeK[inode];
							}
							else
							{
								adp.meshAdapter.GetNode( eInfo.aInfoK[inode - ncnt], nodeInfo );
								nodeNumber = "" + eInfo.aInfoK[inode - ncnt];
							}
							AddRow( new object[] { idkeyList[i], nodeInfo.x, nodeInfo.z, nodeNumber, value.aValue[inode] } );
							}
						}
					}

				}
			}
		}
	}
#endregion

#region ### EB 벡터
	/// <summary>
	/// 응력-요소-벡터(Low) 테이블(열)을 생산자
	/// </summary>
	public class ResultCalculationTableElemVectLowCtrl : PostInnerElemTableCtrl
	{
		public ResultCalculationTableElemVectLowCtrl( PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table )
: base( schema, table )
{

}
		/// <summary>
		/// Flag 0 in SelectedNodeFlags adds a Center row per element, and flag 1 adds one row per
		/// element node. Every row of an element repeats aValue[0].
		/// </summary>
		protected override void GetTableData()
		{


			uint pvtifK = _schema.Parent.PVtifK;
			uint poKey = ActiveDialog.SelectedPOKey;
			uint[] checkedNode = ActiveDialog.SelectedNodeFlags;
			List<uint> elementIdkeys = ActiveDialog.SelectedIDKeys;

			bool center = checkedNode.Contains( 0u );
			bool node = checkedNode.Contains( 1u );
			DBAdapter adp = DBAdapter.GetDocPoint();
			List<uint> idkeyList = new List<uint>();
			List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
			T_ELEM_CS eInfo = new T_ELEM_CS();
			T_NODE_CS nodeInfo = new T_NODE_CS();

			int cnt = adp.postAdapter.GetPostVectByEntityK(
				pvtifK,
				elementIdkeys,
				idkeyList,
				All_
				);
			int ncntp = 0;
			for ( int i = 0; i < cnt; i++ )
			{
				T_POST_VECT_ALL_CS value = All_[i];
				adp.meshAdapter.GetElem( idkeyList[i], eInfo );
				if (eInfo.aInfoK.Count <=0)
				{
					// Index j = 0 is the center and j = k + 1 is aNodeK[k]; a four-node element
					// therefore loops j from 0 to 4.
					ncntp = eInfo.aNodeK.Count + 1;
					for ( int j = 0; j < ncntp; j++ )
					{
						if ( ( j == 0 && center == true ) || ( j > 0 && node == true ) )
						{
							string nodeNumber = string.Empty;
							if ( j == 0 )
							{
								nodeNumber = "Center";
								// The center is the plain average of the node coordinates; for
								// example, nodes at x 0, 2, 2, 0 give x = 1. After the loop,
								// nodeInfo holds this average instead of a mesh node.
								double xsum = 0;
								double zsum = 0;
								foreach ( uint b in eInfo.aNodeK )
								{
									adp.meshAdapter.GetNode( b, nodeInfo );
									xsum += nodeInfo.x;
									zsum += nodeInfo.z;
								}
								nodeInfo.x = xsum / eInfo.aNodeK.Count;
								nodeInfo.z = zsum / eInfo.aNodeK.Count;
							}
							else
							{
								// The shift by one undoes the center slot at j = 0.
								adp.meshAdapter.GetNode( eInfo.aNodeK[j - 1], nodeInfo );
								nodeNumber = "" + eInfo.aNodeK[j - 1];
							}

							AddRow( new object[] { idkeyList[i], nodeInfo.x, nodeInfo.z, nodeNumber, value.aValue[0] } );
						}
					}
				}
				
			}
		}
	}
	/// <summary>
	/// 응력-요소-벡터(High) 테이블(열)을 생산자
	/// </summary>
	public class ResultCalculationTableElemVectHighCtrl : PostInnerElemTableCtrl
	{
		public ResultCalculationTableElemVectHighCtrl( PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table )
			: base( schema, table )
		{

		}
		/// <summary>
		/// Works like the Low vector table but for elements with aInfoK entries, whose keys follow
		/// the aNodeK keys as extra points.
		/// </summary>
		protected override void GetTableData()
		{


			uint pvtifK = _schema.Parent.PVtifK;
			uint poKey = ActiveDialog.SelectedPOKey;
			uint[] checkedNode = ActiveDialog.SelectedNodeFlags;
			List<uint> elementIdkeys = ActiveDialog.SelectedIDKeys;
			
			bool center = checkedNode.Contains( 0u );
			bool node = checkedNode.Contains( 1u );
			DBAdapter adp = DBAdapter.GetDocPoint();
			List<uint> idkeyList = new List<uint>();
			List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
			T_ELEM_CS eInfo = new T_ELEM_CS();
			T_NODE_CS nodeInfo = new T_NODE_CS();

			int cnt = adp.postAdapter.GetPostVectByEntityK(
				pvtifK,
				elementIdkeys,
				idkeyList,
				All_
				);
			int ncntp = 0;
			int ncnt = 0;
			for ( int i = 0; i < cnt; i++ )
			{
				T_POST_VECT_ALL_CS value = All_[i];
				adp.meshAdapter.GetElem( idkeyList[i], eInfo );

				if ( eInfo.aInfoK.Count >= 1 )
				{
					ncnt = eInfo.aNodeK.Count;
					// For four aNodeK keys and two aInfoK keys, ncntp is 7. j = 0 is the center, 1
					// to 4 map to aNodeK[0..3], and 5 to 6 map to aInfoK[0..1] through j - ncnt -
					// 1.
					ncntp = ncnt + eInfo.aInfoK.Count + 1;
					for ( int j = 0; j < ncntp; j++ )
					{
						if ( ( j == 0 && center == true ) || ( j > 0 && node == true ) )
						{
							string nodeNumber = string.Empty;
							if ( j == 0 )
							{
								nodeNumber = "Center";
								double xsum = 0;
								double zsum = 0;
								// The center averages only the aNodeK positions, so aInfoK points
								// do not move it.
								foreach ( uint b in eInfo.aNodeK )
								{
									adp.meshAdapter.GetNode( b, nodeInfo );
									xsum += nodeInfo.x;
									zsum += nodeInfo.z;
								}
								nodeInfo.x = xsum / eInfo.aNodeK.Count;
								nodeInfo.z = zsum / eInfo.aNodeK.Count;
							}
							else if (j <= ncnt)
							{
								adp.meshAdapter.GetNode( eInfo.aNodeK[j - 1], nodeInfo );
								nodeNumber = "" + eInfo.aNodeK[j - 1];
							}
							else
							{
								// For example, with ncnt = 4 and j = 6, this reads aInfoK[1].
								adp.meshAdapter.GetNode( eInfo.aInfoK[j - ncnt - 1], nodeInfo );
								nodeNumber = "" + eInfo.aInfoK[j - ncnt - 1];
							}

							AddRow( new object[] { idkeyList[i], nodeInfo.x, nodeInfo.z, nodeNumber, value.aValue[0] } );
						}
					}
				}

			}
		}
	}
#endregion

#region ### EB 스칼라
	/// <summary>
	/// 응력-요소-스칼라(Low) 테이블(열)을 생산자
	/// </summary>
	public class ResultCalculationTableElemSclrLowCtrl : PostInnerElemTableCtrl
	{
		public ResultCalculationTableElemSclrLowCtrl( PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table )
			: base( schema, table )
		{

		}
		/// <summary>
		/// Uses the same row layout as the Low vector table. aValue[0] is taken as the element's
		/// scalar and repeated on its center row and each node row.
		/// </summary>
		protected override void GetTableData()
		{


			uint pvtifK = _schema.Parent.PVtifK;
			uint poKey = ActiveDialog.SelectedPOKey;
			uint[] checkedNode = ActiveDialog.SelectedNodeFlags;
			List<uint> elementIdkeys = ActiveDialog.SelectedIDKeys;

			bool center = checkedNode.Contains( 0u );
			bool node = checkedNode.Contains( 1u );
			DBAdapter adp = DBAdapter.GetDocPoint();
			List<uint> idkeyList = new List<uint>();
			List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
			T_ELEM_CS eInfo = new T_ELEM_CS();
			T_NODE_CS nodeInfo = new T_NODE_CS();

			int cnt = adp.postAdapter.GetPostVectByEntityK(
				pvtifK,
				elementIdkeys,
				idkeyList,
				All_
				);
			int ncntp = 0;
			for ( int i = 0; i < cnt; i++ )
			{
				T_POST_VECT_ALL_CS value = All_[i];
				adp.meshAdapter.GetElem( idkeyList[i], eInfo );
				// Elements with any aInfoK entry are skipped here and left to the High scalar
				// table.
				if (eInfo.aInfoK.Count <= 0)
				{
					ncntp = eInfo.aNodeK.Count + 1;
					for ( int j = 0; j < ncntp; j++ )
					{
						if ( ( j == 0 && center == true ) || ( j > 0 && node == true ) )
						{
							string nodeNumber = string.Empty;
							if ( j == 0 )
							{
								nodeNumber = "Center";
								double xsum = 0;
								double zsum = 0;
								foreach ( uint b in eInfo.aNodeK )
								{
									adp.meshAdapter.GetNode( b, nodeInfo );
									xsum += nodeInfo.x;
									zsum += nodeInfo.z;
								}
								nodeInfo.x = xsum / eInfo.aNodeK.Count;
								nodeInfo.z = zsum / eInfo.aNodeK.Count;
							}
							else
							{
								adp.meshAdapter.GetNode( eInfo.aNodeK[j - 1], nodeInfo );
								nodeNumber = "" + eInfo.aNodeK[j - 1];
							}

							AddRow( new object[] { idkeyList[i], nodeInfo.x, nodeInfo.z, nodeNumber, value.aValue[0] } );
						}
					}
				}
				
			}
		}
	}
	/// <summary>
	/// 응력-요소-스칼라(High) 테이블(열)을 생산자
	/// </summary>
	public class ResultCalculationTableElemSclrHighCtrl : PostInnerElemTableCtrl
	{
		public ResultCalculationTableElemSclrHighCtrl( PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table )
			: base( schema, table ){}
		/// <summary>
		/// Uses the same row layout as the High vector table. aValue[0] is repeated on the center
		/// row, the aNodeK rows and the aInfoK rows.
		/// </summary>
		protected override void GetTableData()
		{


			uint pvtifK = _schema.Parent.PVtifK;
			uint poKey = ActiveDialog.SelectedPOKey;
			uint[] checkedNode = ActiveDialog.SelectedNodeFlags;
			List<uint> elementIdkeys = ActiveDialog.SelectedIDKeys;
			
			bool center = checkedNode.Contains( 0u );
			bool node = checkedNode.Contains( 1u );
			DBAdapter adp = DBAdapter.GetDocPoint();
			List<uint> idkeyList = new List<uint>();
			List<T_POST_VECT_ALL_CS> All_ = new List<T_POST_VECT_ALL_CS>();
			T_ELEM_CS eInfo = new T_ELEM_CS();
			T_NODE_CS nodeInfo = new T_NODE_CS();

			int cnt = adp.postAdapter.GetPostVectByEntityK(
				pvtifK,
				elementIdkeys,
				idkeyList,
				All_
				);
			int ncntp = 0;
			int ncnt = 0;
			for ( int i = 0; i < cnt; i++ )
			{
				T_POST_VECT_ALL_CS value = All_[i];
				adp.meshAdapter.GetElem( idkeyList[i], eInfo );

				if ( eInfo.aInfoK.Count >= 1 )
				{
					ncnt = eInfo.aNodeK.Count;
					// The extra one in ncntp reserves j = 0 for the center. With four aNodeK keys
					// and one aInfoK key, j runs from 0 to 5.
					ncntp = ncnt + eInfo.aInfoK.Count + 1;
					for ( int j = 0; j < ncntp; j++ )
					{
						if ( ( j == 0 && center == true ) || ( j > 0 && node == true ) )
						{
							string nodeNumber = string.Empty;
							if ( j == 0 )
							{
								nodeNumber = "Center";
								double xsum = 0;
								double zsum = 0;
								foreach ( uint b in eInfo.aNodeK )
								{
									adp.meshAdapter.GetNode( b, nodeInfo );
									xsum += nodeInfo.x;
									zsum += nodeInfo.z;
								}
								// Dividing by aNodeK.Count gives the centroid of the element nodes
								// alone, excluding aInfoK points.
								nodeInfo.x = xsum / eInfo.aNodeK.Count;
								nodeInfo.z = zsum / eInfo.aNodeK.Count;
							}
							else if ( j <= ncnt )
							{
								adp.meshAdapter.GetNode( eInfo.aNodeK[j - 1], nodeInfo );
								nodeNumber = "" + eInfo.aNodeK[j - 1];
							}
							else
							{
								// j - ncnt - 1 maps the first index past the aNodeK range to
								// aInfoK[0]; for example, ncnt = 4 and j = 5 give index 0.
								adp.meshAdapter.GetNode( eInfo.aInfoK[j - ncnt - 1], nodeInfo );
								nodeNumber = "" + eInfo.aInfoK[j - ncnt - 1];
							}

							AddRow( new object[] { idkeyList[i], nodeInfo.x, nodeInfo.z, nodeNumber, value.aValue[0] } );
						}
					}
				}

			}
		}
	}
#endregion
}
