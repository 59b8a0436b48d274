/*
 * Builds the plane-strain plastic strain result table: a singleton parent schema owns two inner
 * schemas, Low and High, and each has its own control that fills a grid. The parent only groups
 * the tabs, while the inner schemas take their ID, X and Z columns from their base and their
 * result group from the parent. Each inner control walks the selected plot keys, asks the post
 * adapter for per-element strain records, and adds one row per sample point: the element centre,
 * each corner node and, for High, each key in aInfoK. Low keeps only elements with an empty aInfoK
 * and High only those with a non-empty one, so the two tabs split the elements between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GTS2D_adp;
using GTS2D_cmd;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using MLib;

namespace GarbeRex 
{
	#region "ParentSchema 1층"

	#region "Schema"
	public class PlaneStrainPlasticStrainTableSchema : PostParentElemTableSchema
	{
		public const string NAME = "PlaneStrainPlasticStrainTable";
		/// <summary>
		/// Created on the first GetInstance call and reused after that; Clone builds a separate
		/// instance through the private constructor, so clones do not share this reference.
		/// </summary>
		private static PlaneStrainPlasticStrainTableSchema _instance = null;
		public static PlaneStrainPlasticStrainTableSchema GetInstance()
		{
			if (_instance == null)
			{
                _instance = new PlaneStrainPlasticStrainTableSchema();
			}

			return _instance;
		}

		///<summary>
		///생성자
		///</summary>
		private PlaneStrainPlasticStrainTableSchema()
		{
			// Read back by PostParentElemTableCtrl.ElemType through the schema it is given.
			this.ElemType = T_ELEM_CS._D_ELEM_TYPE_2D;
			DisplayName = GTS2D_adp.TM._LS( "IDS_TB_PLANESTRAINPLASTICSTRAIN_TABLE" );
			Name = NAME;
			// Gives PLANESTRAINPLASTICSTRAINTABLE; the inner schemas set theirs to empty, so this
			// is the only command name in the group.
			CommandName = this.Name.ToUpper();
			// Each inner schema stores this instance as Parent, and its ResultGroup getter reads
			// Parent.ResultGroup on every call, so setting ResultGroup after this line still
			// reaches both tabs.
			this.InnerTableSchema =
				new PostInnerTableSchema[] 
				{
					new PlaneStrainPlasticStrainLowTableSchema(this),
					new PlaneStrainPlasticStrainHighTableSchema(this)
				};
			this.Icon = null;
			ResultGroup = gdbAdapter.UPFResultGroup.UPF_RESULT_GROUP_PLANE_PLASTIC_STRAIN;
		}

		public override object Clone()
		{
			return new PlaneStrainPlasticStrainTableSchema();
		}
		public override void LangUpdate()
		{
			base.LangUpdate();

			// Read again after base.LangUpdate, with the same key as the constructor, so the
			// caption follows a language switch.
			DisplayName = GTS2D_adp.TM._LS( "IDS_TB_PLANESTRAINPLASTICSTRAIN_TABLE" );
		}

		/// <summary>
		/// Replaces the null column set of PostParentTableSchema with a single node column; the Out
		/// variant below does the same with a step column.
		/// </summary>
		protected override PostColumnSchema[] GetColumnsInFreeze()
		{
			return new PostColumnSchema[]
			{
				new PostNodeColumnSchema(true,true)
			};
		}

		protected override PostColumnSchema[] GetColumnsOutFreeze()
		{
			return new PostColumnSchema[]
			{
				new PostStepColumnSchema()
			};
		}
	}
	#endregion
	#region "CTRL"

	public class PlaneStrainPlasticStrainTableCtrl : PostParentElemTableCtrl
	{
		public PlaneStrainPlasticStrainTableCtrl( PostTableSchema schema, BCGSoft.Controls.TabStrip.TabControlEx tabControl )
			: base( schema, tabControl )
		{
		}
	}
	#endregion
	#endregion "ParentSchema 1층"

	#region "Schema 2층" 

	#region "Schema"

	#region "Low"
	public class PlaneStrainPlasticStrainLowTableSchema : PostInnerElemTableSchema
	{
		public const string NAME = "Low";
		public PlaneStrainPlasticStrainLowTableSchema( PostTableSchema parent )
			: base( parent )
		{
			DisplayName = GTS2D_adp.TM._LS( "IDS_TB_LOW_ELEMENT" );
			Name = NAME;
		}

		public override object Clone()
		{
            return new PlaneStrainPlasticStrainLowTableSchema(Parent);
		}

		public override void LangUpdate()
		{
			base.LangUpdate();

			DisplayName = GTS2D_adp.TM._LS( "IDS_TB_LOW_ELEMENT" );
		}


		/// <summary>
		/// Keeps the ID, X and Z columns from NodeElemInnerTableSchema and appends a node column,
		/// so the base must return at least three entries; the High schema repeats this layout.
		/// </summary>
		protected override PostColumnSchema[] GetColumnsInFreeze()
		{
			PostColumnSchema[] parentColumns = base.GetColumnsInFreeze();
			return new PostColumnSchema[]
				{
					parentColumns[0],
					parentColumns[1],
					parentColumns[2],
					new PostNodeColumnSchema(true,true)
				};
		}

		protected override PostColumnSchema[] GetColumnsOutFreeze()
		{
			// Nine scrolling columns: step, time shown to five decimals, then seven strain
			// components keyed by UPFOutputComp offsets. Only the PEEQ header is localized; the
			// others are fixed text.
			return new PostColumnSchema[]
			{
				new PostStepColumnSchema(),
				new PostColumnSchema("Time", GTS2D_adp.TM._LS( "IDS_TIME" ), typeof (double),".00000"),
				
				new PostDataColumnSchema("PEXX", typeof( double ), UPFOutputComp._100601301PEXX_OFFSET),
				new PostDataColumnSchema("PEZZ", typeof( double ), UPFOutputComp._100601303PEZZ_OFFSET),
				new PostDataColumnSchema("PEXZ", typeof( double ), UPFOutputComp._100601304PEXZ_OFFSET),
				new PostDataColumnSchema("PE1", typeof( double ), UPFOutputComp._100601311PE1_OFFSET),
				new PostDataColumnSchema("PE2", typeof( double ), UPFOutputComp._100601312PE2_OFFSET),
				new PostDataColumnSchema("PE3", typeof( double ), UPFOutputComp._100601313PE3_OFFSET),
				new PostDataColumnSchema(GTS2D_adp.TM._LS( "IDS_TB_PLANESTRAINPLASTICSTRAIN_PEEQ" ), typeof( double ), UPFOutputComp._100601331PEEQ_OFFSET),
			};
		}
	}
	#endregion

	#region "High"
	public class PlaneStrainPlasticStrainHighTableSchema : PostInnerElemTableSchema
	{
		public const string NAME = "High";
		public PlaneStrainPlasticStrainHighTableSchema( PostTableSchema parent )
			: base( parent )
		{
			DisplayName = GTS2D_adp.TM._LS( "IDS_TB_HIGH_ELEMENT" );
			Name = NAME;
		}

		public override object Clone()
		{
			return new PlaneStrainPlasticStrainHighTableSchema( Parent );
		}

		public override void LangUpdate()
		{
			base.LangUpdate();

			DisplayName = GTS2D_adp.TM._LS( "IDS_TB_HIGH_ELEMENT" );
		}

		protected override PostColumnSchema[] GetColumnsInFreeze()
		{
			PostColumnSchema[] parentColumns = base.GetColumnsInFreeze();
			return new PostColumnSchema[]
				{
					parentColumns[0],
					parentColumns[1],
					parentColumns[2],
					new PostNodeColumnSchema(true,true)
				};
		}

		/// <summary>
		/// Same columns as the Low schema; both controls pass their values in this order, so a
		/// change here must be mirrored in GetTableData.
		/// </summary>
		protected override PostColumnSchema[] GetColumnsOutFreeze()
		{
			return new PostColumnSchema[]
			{
				new PostStepColumnSchema(),
				new PostColumnSchema("Time", GTS2D_adp.TM._LS( "IDS_TIME" ), typeof (double),".00000"),

				new PostDataColumnSchema("PEXX", typeof( double ), UPFOutputComp._100601301PEXX_OFFSET),
				new PostDataColumnSchema("PEZZ", typeof( double ), UPFOutputComp._100601303PEZZ_OFFSET),
				new PostDataColumnSchema("PEXZ", typeof( double ), UPFOutputComp._100601304PEXZ_OFFSET),
				new PostDataColumnSchema("PE1", typeof( double ), UPFOutputComp._100601311PE1_OFFSET),
				new PostDataColumnSchema("PE2", typeof( double ), UPFOutputComp._100601312PE2_OFFSET),
				new PostDataColumnSchema("PE3", typeof( double ), UPFOutputComp._100601313PE3_OFFSET),
				new PostDataColumnSchema(GTS2D_adp.TM._LS( "IDS_TB_PLANESTRAINPLASTICSTRAIN_PEEQ" ), typeof( double ), UPFOutputComp._100601331PEEQ_OFFSET),
			};
		}
	}
	#endregion

	#endregion

	#region "Ctrl"

	public class PlaneStrainPlasticStrainTableLowCtrl : PostInnerElemTableCtrl
	{
		public PlaneStrainPlasticStrainTableLowCtrl( PostTableSchema schema, NORBEVIAGridPostComponent table )
			: base( schema, table )
		{
		}

		/// <summary>
		/// Fills the Low grid from the dialog's selection. Node flag 0 enables the centre row and
		/// flag 1 the per-node rows, so with both set a four-node element yields five rows. The
		/// lists and the element, node and plot structures are allocated once and refilled by each
		/// adapter call.
		/// </summary>
		protected override void GetTableData()
		{
			uint nPOKey = this.ActiveDialog.SelectedPOKey;
			uint[] nPLKeys = this.ActiveDialog.SelectedPLKeys;
			uint[] nodeflags = this.ActiveDialog.SelectedNodeFlags;
			List<uint> idKeys = this.ActiveDialog.SelectedIDKeys;
			bool isShowLow = nodeflags.Contains( 0u );
			bool isShowTop = nodeflags.Contains( 1u );

			DBAdapter dbAdt = DBAdapter.GetDocPoint();

			List<uint> elems = new List<uint>();
			List<T_PLSTRN_PSTRN_CS> tplstrn_ps_CS = new List<T_PLSTRN_PSTRN_CS>();

			T_PLSIF_CS tplsif_CS = new T_PLSIF_CS();
			T_ELEM_CS tElem_CS = new T_ELEM_CS();
			T_NODE_CS tNode_CS = new T_NODE_CS();

			foreach( uint nPLKey in nPLKeys )
			{
				dbAdt.postAdapter.GetPLsif( nPLKey, tplsif_CS );
				// Rounded to eight decimals before it goes into each row as the sixth argument,
				// the Time slot; for example 0.123456789 becomes 0.12345679.
				tplsif_CS.dSetValue = Math.Round( tplsif_CS.dSetValue, 8 );

				// Returns the number of records found; elems[i] and tplstrn_ps_CS[i] are read as
				// paired entries for each i below that count, and a plot key with no records adds
				// no rows.
				int nRes = dbAdt.postAdapter.GetPlstrnPstrnByEntityK( nPLKey,
					idKeys, elems, tplstrn_ps_CS );

				if( nRes == 0 )
					continue;

				for( int i = 0; i < nRes; i++ )
				{
					T_PLSTRN_PSTRN_CS tplstrn_psq_CS = tplstrn_ps_CS[ i ];

					dbAdt.meshAdapter.GetElem( elems[ i ], tElem_CS );

					// Elements with any aInfoK entry belong to the High table, which skips the
					// opposite case, so no element appears in both.
					if(tElem_CS.aInfoK.Count > 0)
						continue;

					int nNodeCount = tElem_CS.aNodeK.Count;
					// Slot 0 of aValue is the centre and slots 1 to nNodeCount follow aNodeK, so a
					// 3-node element gives j = 0..3.
					int nInnerCount = nNodeCount + 1;

					for( int j = 0 ; j < nInnerCount ; j++ )
                    {
                        if (j == 0 && !isShowLow)
                            continue;

                        if (j > 0 && !isShowTop)
                            continue;

                        string strIdxType = string.Empty;

                        // The centre is the plain mean of the node coordinates: nodes at (0,0),
                        // (2,0) and (2,2) give X 1.333 and Z 0.667. tNode_CS is reused as scratch,
                        // so its coordinates are overwritten before AddRow.
                        if( j == 0 )
                        {
                            strIdxType = "Center";
                            double dTmpNodeX = 0.0;
                            double dTmpNodeZ = 0.0;
                            foreach( uint nNodeK in tElem_CS.aNodeK )
                            {
                                dbAdt.meshAdapter.GetNode( nNodeK, tNode_CS );
                                dTmpNodeX += tNode_CS.x;
                                dTmpNodeZ += tNode_CS.z;
                            }
                            tNode_CS.x = dTmpNodeX / tElem_CS.aNodeK.Count;
                            tNode_CS.z = dTmpNodeZ / tElem_CS.aNodeK.Count;
                        }
                        else
                        {
                            dbAdt.meshAdapter.GetNode( tElem_CS.aNodeK[ j - 1 ], tNode_CS );
                            // The node column shows the node key for corner rows and the text
                            // Center for the centre row.
                            strIdxType = tElem_CS.aNodeK[ j - 1 ].ToString();
                        }

                        // The thirteen arguments match, in order, the four frozen and nine
                        // scrolling columns of the schema. aValue is indexed first by sample slot
                        // j and then by component, with the component named on each line.
                        this.AddRow( elems[ i ], tNode_CS.x, tNode_CS.z, 
									 strIdxType, nPLKey, tplsif_CS.dSetValue, 
									 tplstrn_psq_CS.aValue[ j, 0 ],   // dPEXX
									 tplstrn_psq_CS.aValue[ j, 2 ],   // dPEZZ
									 tplstrn_psq_CS.aValue[ j, 3 ],   // dPEXZ
									 tplstrn_psq_CS.aValue[ j, 4 ],   // dPE1
									 tplstrn_psq_CS.aValue[ j, 5 ],   // dPE2
									 tplstrn_psq_CS.aValue[ j, 6 ],   // dPE3
									 tplstrn_psq_CS.aValue[ j, 16 ] ); // dPEEQ
					}
				}
			}
		}
	}

	public class PlaneStrainPlasticStrainTableHighCtrl : PostInnerElemTableCtrl
	{
		public PlaneStrainPlasticStrainTableHighCtrl( PostTableSchema schema, NORBEVIAGridPostComponent table )
			: base( schema, table )
		{
		}

		/// <summary>
		/// Same loop as the Low control, but only over elements with at least one aInfoK key; their
		/// records carry extra sample slots for those keys after the corner nodes.
		/// </summary>
		protected override void GetTableData()
		{
			uint nPOKey = this.ActiveDialog.SelectedPOKey;
			uint[] nPLKeys = this.ActiveDialog.SelectedPLKeys;
			uint[] nodeflags = this.ActiveDialog.SelectedNodeFlags;
			List<uint> idKeys = this.ActiveDialog.SelectedIDKeys;
			bool isShowLow = nodeflags.Contains( 0u );
			bool isShowTop = nodeflags.Contains( 1u );
			DBAdapter dbAdt = DBAdapter.GetDocPoint();

			List<uint> elems = new List<uint>();
			List<T_PLSTRN_PSTRN_HO_CS> tplstrn_ps_CS = new List<T_PLSTRN_PSTRN_HO_CS>();
			
			T_PLSIF_CS tplsif_CS = new T_PLSIF_CS();
			T_ELEM_CS tElem_CS = new T_ELEM_CS();
			T_NODE_CS tNode_CS = new T_NODE_CS();

			foreach( uint nPLKey in nPLKeys )
			{
				dbAdt.postAdapter.GetPLsif( nPLKey, tplsif_CS );
				tplsif_CS.dSetValue = Math.Round( tplsif_CS.dSetValue, 8 );

				int nRes = dbAdt.postAdapter.GetPlstrnPstrnByEntityK( nPLKey,
					idKeys, elems, tplstrn_ps_CS );

				if( nRes == 0 )
					continue;

				int nNodeCount = 0;

				for( int i = 0; i < nRes; i++ )
				{
					T_PLSTRN_PSTRN_HO_CS tplstrn_psq_CS = tplstrn_ps_CS[ i ];

					dbAdt.meshAdapter.GetElem( elems[ i ], tElem_CS );

					if( tElem_CS.aInfoK.Count < 1 )
						continue;

					nNodeCount = tElem_CS.aNodeK.Count;
					// Slots run centre, then aNodeK, then aInfoK. With 4 nodes and 4 info keys,
					// nInnerCount is 9: j = 1..4 maps to aNodeK[0..3] and j = 5..8 to aInfoK[j -
					// 5], which is aInfoK[0..3].
					int nInnerCount = nNodeCount + tElem_CS.aInfoK.Count + 1;

					for( int j = 0; j < nInnerCount; j++ )
					{
						if( j == 0 && !isShowLow )
							continue;

						if( j > 0 && !isShowTop )
							continue;

						string strIdxType = string.Empty;

						if( j == 0 )
						{
							strIdxType = "Center";
							double dTmpNodeX = 0.0;
							double dTmpNodeZ = 0.0;
							foreach( uint nNodeK in tElem_CS.aNodeK )
							{
								dbAdt.meshAdapter.GetNode( nNodeK, tNode_CS );
								dTmpNodeX += tNode_CS.x;
								dTmpNodeZ += tNode_CS.z;
							}
							tNode_CS.x = dTmpNodeX / tElem_CS.aNodeK.Count;
							tNode_CS.z = dTmpNodeZ / tElem_CS.aNodeK.Count;
						}
						else if( j <= nNodeCount )
						{
							dbAdt.meshAdapter.GetNode( tElem_CS.aNodeK[ j - 1 ], tNode_CS );
							strIdxType = tElem_CS.aNodeK[ j - 1 ].ToString();
						}
						else
						{
							// aInfoK entries are fetched with GetNode, so they are read as node
							// keys, and their key text fills the node column.
							dbAdt.meshAdapter.GetNode( tElem_CS.aInfoK[ j - nNodeCount - 1 ], tNode_CS );
							strIdxType = tElem_CS.aInfoK[ j - nNodeCount - 1 ].ToString();
						}

						this.AddRow( elems[ i ], tNode_CS.x, tNode_CS.z,
									 strIdxType, nPLKey, tplsif_CS.dSetValue,
									 tplstrn_psq_CS.aValue[ j, 0 ],   // dPEXX
									 tplstrn_psq_CS.aValue[ j, 2 ],   // dPEZZ
									 tplstrn_psq_CS.aValue[ j, 3 ],   // dPEXZ
									 tplstrn_psq_CS.aValue[ j, 4 ],   // dPE1
									 tplstrn_psq_CS.aValue[ j, 5 ],   // dPE2
									 tplstrn_psq_CS.aValue[ j, 6 ],   // dPE3
									 tplstrn_psq_CS.aValue[ j, 16 ] ); // dPEEQ
					}
				}
			}
		}
	}
	#endregion
	#endregion
}
