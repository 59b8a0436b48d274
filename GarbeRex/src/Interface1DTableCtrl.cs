/*
 * Holds the table controls for 1D interface results: a parent control that only passes its
 * arguments to the base, and two inner controls that load rows. Each inner control reads the
 * selected step keys, node flags and ID keys from ActiveDialog. For each step it fetches the step
 * value and the interface results with their element keys, then adds one row per data position of
 * each element, placed at that node's x and z. The Low control handles elements whose aInfoK is
 * empty. The High control handles elements with at least one aInfoK entry, taking its later
 * positions from aInfoK. No row is added unless some node flag equals 1.
 */
using GTS2D_adp;
using System;
using BCGSoft.Controls.TabStrip;
using gdbAdapter;

namespace GarbeRex
{
	public class Interface1DTableCtrl : PostParentElemTableCtrl
	{
		#region constructor

		public Interface1DTableCtrl(PostTableSchema schema, TabControlEx tabControl)
            : base(schema, tabControl)
		{
		}

		#endregion

	}

	public class Interface1DTableLowCtrl : PostInnerElemTableCtrl
	{
		#region constructor

		public Interface1DTableLowCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
			: base(schema, table)
		{
		}

		#endregion

		#region function for loading data

		protected override void GetTableData()
		{
			var poKey = ActiveDialog.SelectedPOKey;
			uint[] plsKeys = ActiveDialog.SelectedPLKeys;

			uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
			var IDKeys = ActiveDialog.SelectedIDKeys;
			// True if any selected flag is 1; an empty flag array gives false, and then the loops
			// still run but add no rows.
			bool isNodeFlags = Array.Exists(nodeFlags, flag => flag == 1);

			DBAdapter adpt = DBAdapter.GetDocPoint();

			System.Collections.Generic.List<uint> elemKeys = new System.Collections.Generic.List<uint>();

			// These lists and structs are created once and refilled for every step instead of per
			// step.
			System.Collections.Generic.List<T_INTF1D_CS> intf1ds = new System.Collections.Generic.List<T_INTF1D_CS>();
			T_PLSIF_CS plsif = new T_PLSIF_CS();
			T_ELEM_CS elem = new T_ELEM_CS();
			T_NODE_CS node = new T_NODE_CS();
			for (int pathlineStepK = 0; pathlineStepK < plsKeys.Length; pathlineStepK++)
			{
				uint plKey = plsKeys[pathlineStepK];
				adpt.postAdapter.GetPLsif(plKey, plsif);
				// Rounding to eight decimals trims floating noise, e.g. 0.30000000000000004
				// becomes 0.3 before it is put in the row.
				plsif.dSetValue = Math.Round(plsif.dSetValue, 8);
				
				// The returned count indexes intf1ds and elemKeys in parallel, so entry i of each
				// describes the same element.
				var NoData = adpt.postAdapter.GetIntf1dByEntityK(plKey, IDKeys, elemKeys, intf1ds);
			
				if (NoData != 0)
				{
					// Each element yields nDataCount rows, and position j also indexes aNodeK, so
					// an element needs at least that many node keys.
					int dataColumns = T_INTF1D_CS.nDataCount;
					for (int i = 0; i < NoData; i++)
					{
						var data = intf1ds[i];
						adpt.meshAdapter.GetElem(elemKeys[i], elem);
                        // Only elements with no aInfoK entries are loaded here; elements with one
                        // or more are left to the High control.
                        if (elem.aInfoK.Count <= 0)
                        {
                            for (int j = 0; j < dataColumns; j++)
                            {
                                if (isNodeFlags)
                                {
                                    string title = string.Empty;
                                    adpt.meshAdapter.GetNode(elem.aNodeK[j], node);
                                    title = elem.aNodeK[j].ToString();

                                    // Values 0, 2, 3, 5, 6 and 8 of the position's row are passed,
                                    // that is the first and third of each consecutive group of
                                    // three.
                                    AddRow(elemKeys[i], node.x, node.z, title
                                    , plKey, plsif.dSetValue
                                    , data.aValue[j, 0], data.aValue[j, 2]
                                    , data.aValue[j, 3], data.aValue[j, 5]
                                    , data.aValue[j, 6], data.aValue[j, 8]
                                    );
                                }
                            }
                        }
                    }
				}
			}
		}

		#endregion

	}

	public class Interface1DTableHighCtrl : PostInnerElemTableCtrl
	{
		#region constructor

		public Interface1DTableHighCtrl(PostTableSchema schema, MAF.UI.Forms.Grid.NORBEVIAGridPostComponent table)
			: base(schema, table)
		{
		}

		#endregion

		#region function for loading data

		protected override void GetTableData()
		{
			var poKey = ActiveDialog.SelectedPOKey;
			uint[] plsKeys = ActiveDialog.SelectedPLKeys;

			uint[] nodeFlags = ActiveDialog.SelectedNodeFlags;
			bool isNodeFlags = Array.Exists(nodeFlags, flag => flag == 1);

			//input value
			var IDs = ActiveDialog.SelectedIDKeys;
			DBAdapter adpt = DBAdapter.GetDocPoint();

			System.Collections.Generic.List<uint> elemKeys = new System.Collections.Generic.List<uint>();

			System.Collections.Generic.List<T_INTF1D_HO_CS> intf1ds = new System.Collections.Generic.List<T_INTF1D_HO_CS>();
			T_PLSIF_CS plsif = new T_PLSIF_CS();
			T_ELEM_CS elem = new T_ELEM_CS();
			T_NODE_CS node = new T_NODE_CS();
			for (int pathlineStepK = 0; pathlineStepK < plsKeys.Length; pathlineStepK++)
			{
				uint plKey = plsKeys[pathlineStepK];
				adpt.postAdapter.GetPLsif(plKey, plsif);
				plsif.dSetValue = Math.Round(plsif.dSetValue, 8);

				// Same lookup as the Low control, but it fills T_INTF1D_HO_CS entries, whose
				// nDataCount may differ.
				var NoData = adpt.postAdapter.GetIntf1dByEntityK(plKey, IDs, elemKeys, intf1ds);

				if (NoData != 0)
				{
					int dataColumns = T_INTF1D_HO_CS.nDataCount;
					// Positions below 4 read aNodeK; from 4 up they read aInfoK[position - 4], so
					// if nDataCount were 6, positions 4 and 5 would use aInfoK[0] and aInfoK[1].
					int nodeCount = 4;

					for (int iter = 0; iter < NoData; iter++)
					{
						var data = intf1ds[iter];

						adpt.meshAdapter.GetElem(elemKeys[iter], elem);
                        // This is the complement of the Low control's test, so each element is
                        // loaded by only one of the two controls.
                        if (elem.aInfoK.Count >= 1)
                        {
                            for (int dataColum = 0; dataColum < dataColumns; dataColum++)
                            {
                                if (isNodeFlags)
                                {
                                    string title = string.Empty;
                                    if (dataColum < nodeCount)
                                    {
                                        adpt.meshAdapter.GetNode(elem.aNodeK[dataColum], node);
                                        title = elem.aNodeK[dataColum].ToString();
                                    }
                                    else
                                    {
                                        adpt.meshAdapter.GetNode(elem.aInfoK[dataColum - nodeCount], node);
                                        title = elem.aInfoK[dataColum - nodeCount].ToString();
                                    }

                                    // The same six value columns are picked as in the Low control,
                                    // with the node key of that position as the row title.
                                    AddRow(elemKeys[iter], node.x, node.z, title
                                    , plKey, plsif.dSetValue
                                    , data.aValue[dataColum, 0], data.aValue[dataColum, 2]
                                    , data.aValue[dataColum, 3], data.aValue[dataColum, 5]
                                    , data.aValue[dataColum, 6], data.aValue[dataColum, 8]
                                    );
                                }
                            }
                        }
                    }
				}
			}
		}

		#endregion

    }
}
