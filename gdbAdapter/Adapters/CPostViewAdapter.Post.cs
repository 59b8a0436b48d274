using System;
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// The post view's state called by GTS2D_post, kept in PostViewState: the current result objects
    /// (the first one there is until one is chosen), flow paths traced through the seepage velocity, the
    /// arbitrary flow line, the on-curve diagram being edited with its values along the line, and the
    /// iso-surface options. A change of a current object is announced with D_UPDATE._POST_CURRENT (nDBID
    /// its kind, one of the Current* numbers, which are those of GTS2D_adp.PostSelectType; nCMD its key).
    /// </summary>
    public partial class CPostViewAdapter
    {
        public const int Current1DCSol = 0x10;
        public const int CurrentXPoint = 0x20;
        public const int CurrentCrossSection = 0x40;
        public const int CurrentGrid = 0x100;
        public const int CurrentSliceIndex = 0x200;
        public const int CurrentRadius = 0x400;

        private PostViewState View => Doc == null ? new PostViewState() : PostViewState.For(Doc);

        private static void Notify(int hint, int id, int cmd) => GdbDocument.NotifyFunc?.Invoke(hint, id, cmd, false);

        /// <summary><paramref name="key"/> when it is a record of the table and passes <paramref name="ok"/>, else the first record that does; 0 when none.</summary>
        private uint CurrentOf<T>(uint key, Func<T, bool> ok) where T : class, new()
        {
            RecordTable<T> t = Tbl<T>();
            T row = t.Get(key);
            if (row != null && ok(row)) return key;
            return t.Items.Where(p => ok(p.Value)).Select(p => p.Key).FirstOrDefault();
        }

        private static bool Out(uint value, ref uint key)
        {
            if (value == 0) return false;
            key = value;
            return true;
        }

        #region current objects

        public bool GetCurrentPOsifK(ref uint key) => Out(CurrentOf<T_POSIF_CS>(View.POsifK, p => true), ref key);

        /// <summary>The result set the view shows (picked in the post tree).</summary>
        public void SetCurrentPOsifK(uint key) => View.POsifK = key;

        public bool GetCurrentP1dcsK(ref uint key)
        {
            uint posif = 0;
            GetCurrentPOsifK(ref posif);
            uint k = CurrentOf<T_P1DCS_CS>(View.P1dcsK, s => s.POsifK == posif);
            return Out(k != 0 ? k : CurrentOf<T_P1DCS_CS>(View.P1dcsK, s => true), ref key);
        }

        public bool GetCurrentPXpntK(ref uint key)
        {
            uint set = 0;
            GetCurrentP1dcsK(ref set);
            return Out(CurrentOf<T_PXPNT_CS>(View.PXpntK, x => x.P1dcsK == set), ref key);
        }

        public void SetCurrentPXpntK(uint key)
        {
            View.PXpntK = key;
            Notify(D_UPDATE._POST_CURRENT, CurrentXPoint, (int)key);
        }

        /// <summary>The current layer (cross surface) of the current check point; false for the surface, which is the default.</summary>
        public bool GetCurrentPCrsfK(ref uint key)
        {
            uint x = 0;
            GetCurrentPXpntK(ref x);
            T_PCRSF_CS c = Tbl<T_PCRSF_CS>().Get(View.PCrsfK);
            return c != null && c.PXpntK == x && Out(View.PCrsfK, ref key);
        }

        public void SetCurrentPCrsfK(uint key)
        {
            View.PCrsfK = key;
            Notify(D_UPDATE._POST_CURRENT, CurrentCrossSection, (int)key);
        }

        public void ResetCurrentPCrsfK() => SetCurrentPCrsfK(0);

        /// <summary>The contour shown: the chosen result, else the first shown result of the first step of the current set.</summary>
        public bool GetCurrentContour(ref uint key)
        {
            if (Tbl<T_PVTIF_CS>().Exist(View.ContourK)) return Out(View.ContourK, ref key);
            uint posif = 0;
            GetCurrentPOsifK(ref posif);
            uint step = Tbl<T_PLSIF_CS>().Items.Where(p => p.Value.POsifK == posif).Select(p => p.Key).FirstOrDefault();
            return Out(Tbl<T_PVTIF_CS>().Items.Where(p => p.Value.nLsifK == step && p.Value.bShow).Select(p => p.Key).FirstOrDefault(), ref key);
        }

        public bool GetCurrentGrid(ref uint key)
        {
            uint posif = 0;
            GetCurrentPOsifK(ref posif);
            uint k = CurrentOf<T_PBCGR_CS>(View.GridK, g => Tbl<T_PLSIF_CS>().Get(g.PLsifK)?.POsifK == posif);
            return Out(k != 0 ? k : CurrentOf<T_PBCGR_CS>(View.GridK, g => true), ref key);
        }

        public bool GetCurrentGridPoint(ref uint key)
        {
            uint grid = 0;
            if (!GetCurrentGrid(ref grid)) return false;
            T_PGRPT_CS p = Tbl<T_PGRPT_CS>().Get(View.GridPointK);
            if (p != null && p.PBcgrK == grid) return Out(View.GridPointK, ref key);
            T_PBCGR_CS g = Tbl<T_PBCGR_CS>().Get(grid);
            return Out(Tbl<T_PGRPT_CS>().Exist(g.nMinSafetyFactorGrptK) ? g.nMinSafetyFactorGrptK
                : CurrentOf<T_PGRPT_CS>(0, q => q.PBcgrK == grid), ref key);
        }

        public bool GetCurrentGridCircle(ref uint key)
        {
            uint point = 0;
            if (!GetCurrentGridPoint(ref point)) return false;
            T_PCICL_CS c = Tbl<T_PCICL_CS>().Get(View.GridCircleK);
            if (c != null && c.PGrptK == point) return Out(View.GridCircleK, ref key);
            T_PGRPT_CS p = Tbl<T_PGRPT_CS>().Get(point);
            return Out(Tbl<T_PCICL_CS>().Exist(p.nMinSafetyFactorCiclK) ? p.nMinSafetyFactorCiclK
                : CurrentOf<T_PCICL_CS>(0, q => q.PGrptK == point), ref key);
        }

        public bool GetCurrentSliceIndex(ref int index)
        {
            if (View.SliceIndex < 0) return false;
            index = View.SliceIndex;
            return true;
        }

        public void SetCurrentSliceIndex(int index)
        {
            View.SliceIndex = index;
            Notify(D_UPDATE._POST_CURRENT, CurrentSliceIndex, index);
        }

        /// <summary>True when the mesh has an element of the kind (3 line, 4 three-node line, 5 triangle, 6 six-node triangle, 7 quadrilateral, 8 eight-node quadrilateral).</summary>
        public bool IsExistMpuElemType(int type)
        {
            bool line = type == 3 || type == 4;
            int nodes = type == 3 ? 2 : type == 4 || type == 5 ? 3 : type == 6 ? 6 : type == 7 ? 4 : type == 8 ? 8 : 0;
            return Tbl<T_ELEM_CS>().Items.Any(e => e.Value.aNodeK.Count == nodes && (e.Value.nType == T_ELEM_CS._D_ELEM_TYPE_2D) != line);
        }

        public bool SetSelectionList(List<uint> keys, List<int> labels, int selType)
        {
            View.SelectionKeys = keys.ToList();
            View.SelectionType = selType;
            return true;
        }

        public void SetDisplayMode(Enum mode) => View.DisplayMode = Convert.ToInt32(mode);
        public void SetPVistSensitive(bool on) => View.PVistSensitive = on;
        public void SetMultiIsoOpt(List<uint> pvtifKeys) => View.MultiIsoPVtifK = pvtifKeys.ToList();

        /// <summary>Shows the iso-surface of <paramref name="value"/> of result <paramref name="pvtifK"/> (with the contour when asked).</summary>
        public void ChangeIsoSurface(double value, uint pvtifK, bool withContour)
        {
            View.IsoValue = value;
            View.ContourK = pvtifK;
            View.IsoWithContour = withContour;
            Redraw();
        }

        public void InitializePostStyle()
        {
            View.DisplayMode = 0;
            View.PVistSensitive = false;
            View.MultiIsoPVtifK.Clear();
            Redraw();
        }

        /// <summary>Asks the view to draw again.</summary>
        public void Redraw() => Notify(D_UPDATE._PLOT_PV_CHANGE, 0, 0);

        #endregion

        #region flow paths

        public uint GetCurFlowPathPLsifK() => View.FlowPathPLsifK;
        public void SetCurFlowPathPLsifK(uint key) => View.FlowPathPLsifK = key;
        public int GetFlowPathThick() => View.FlowPathThick;
        public void SetFlowPathThick(int v) => View.FlowPathThick = v;
        public uint GetFlowPathColor() => View.FlowPathColor;
        public void SetFlowPathColor(uint v) => View.FlowPathColor = v;
        public int GetFlowPathArrowCount() => View.FlowPathArrowCount;
        public void SetFlowPathArrowCount(int v) => View.FlowPathArrowCount = v;
        public int GetFlowPathArrowSize() => View.FlowPathArrowSize;
        public void SetFlowPathArrowSize(int v) => View.FlowPathArrowSize = v;
        public bool GetFlowPathSingleMode() => View.FlowPathSingleMode;
        public void SetFlowPathSingleMode(bool v) => View.FlowPathSingleMode = v;
        public bool GetFlowPathUsePreView() => View.FlowPathUsePreView;
        public void SetFlowPathUsePreView(bool v) => View.FlowPathUsePreView = v;
        public void SetFlowPathMode(bool on) => View.FlowPathMode = on;
        public void ActiveFlowPathMode() => View.FlowPathMode = true;
        public void SetFlowPathSelectMode(bool on) => View.FlowPathSelectMode = on;

        /// <summary>Why the last AddFlowPath failed: 1 the point is outside the mesh, 2 no flow there.</summary>
        public int GetFlowPathErrorType() => View.FlowPathError;

        private void FlowPathChanged(int type, uint key)
        {
            View.FlowPathChangeType = type;
            View.FlowPathChangeKey = key;
            Notify(D_UPDATE._FLOW_PATH_CHANGED, 0, type);
        }

        public void GetFlowPathChange(ref int type, ref uint key)
        {
            type = View.FlowPathChangeType;
            key = View.FlowPathChangeKey;
        }

        /// <summary>
        /// Traces a flow path from (x, z) downstream through the element seepage velocity of the current flow
        /// path step: in each element the path runs straight along its velocity to where it leaves the element,
        /// adding length and length / speed; it ends where it leaves the mesh or the flow stops. In single mode
        /// it replaces the other paths.
        /// </summary>
        public bool AddFlowPath(double x, double z)
        {
            View.FlowPathError = 0;
            Dictionary<uint, double[]> velocity;
            using (var post = new CPostAdapter())
                velocity = post.SeepVelocity(View.FlowPathPLsifK);
            var mesh = new MeshField(Doc);
            double[] w;
            MeshField.Cell cell = mesh.Locate(x, z, out w);
            if (cell == null) { View.FlowPathError = 1; return false; }
            var path = new T_FLWP_CS { PLsifK = View.FlowPathPLsifK };
            path.aX.Add(x);
            path.aZ.Add(z);
            for (int step = 0; step < 10000 && cell != null; step++)
            {
                double[] v;
                if (velocity == null || !velocity.TryGetValue(cell.ElemK, out v)) break;
                double speed = Math.Sqrt(v[0] * v[0] + v[1] * v[1]);
                if (speed < 1e-12) break;
                double size = Math.Max(cell.X.Max() - cell.X.Min(), cell.Z.Max() - cell.Z.Min()) * 2;
                double ux = v[0] / speed, uz = v[1] / speed;
                double run = MeshField.LengthInside(cell, x, z, x + ux * size, z + uz * size);
                if (run <= 0) break;
                x += ux * run;
                z += uz * run;
                path.aX.Add(x);
                path.aZ.Add(z);
                path.dDistance += run;
                path.dTime += run / speed;
                cell = mesh.Locate(x + ux * size * 1e-6, z + uz * size * 1e-6, out w);
            }
            if (path.dDistance <= 0) { View.FlowPathError = 2; return false; }
            if (View.FlowPathSingleMode) RemoveAllFlowPath();
            uint key = Tbl<T_FLWP_CS>().Add(path);
            FlowPathChanged(CHANGE_TYPE_CS._ADD, key);
            return key != 0;
        }

        public void GetFlowPathKeyList(List<uint> keys)
        {
            keys.Clear();
            keys.AddRange(Tbl<T_FLWP_CS>().KeyList());
        }

        public bool GetFlowPathValData(uint key, FLOW_PATH_VAL_CS data)
        {
            T_FLWP_CS p = Tbl<T_FLWP_CS>().Get(key);
            if (p == null || data == null) return false;
            data.dDistance = p.dDistance;
            data.dTime = p.dTime;
            data.dAvgSpd = p.dTime > 0 ? p.dDistance / p.dTime : 0;
            return true;
        }

        public bool DelFlowPath(uint key)
        {
            if (!Tbl<T_FLWP_CS>().Del(key)) return false;
            FlowPathChanged(CHANGE_TYPE_CS._DEL, key);
            return true;
        }

        public void RemoveAllFlowPath()
        {
            Tbl<T_FLWP_CS>().Del(Tbl<T_FLWP_CS>().KeyList());
            FlowPathChanged(CHANGE_TYPE_CS._DELALL, 0);
        }

        public void SetSelectedFlowPathKey(uint key)
        {
            View.SelectedFlowPathK = key;
            FlowPathChanged(CHANGE_TYPE_CS._CURRENT, key);
        }

        #endregion

        #region arbitrary flow line

        public void SetFlowArbitrary(bool on) => View.FlowArbitrary = on;

        /// <summary>Which point (2: point 1, 3: point 2, 0: none) the next pick in the view gives.</summary>
        public void SetFlowArbitraryType(int type) => View.FlowArbitraryType = type;

        public void SetFlowArbitraryPos(int type, double x, double z)
        {
            int i = type == 3 ? 2 : type == 2 ? 1 : 0;
            View.FlowArbitraryX[i] = x;
            View.FlowArbitraryZ[i] = z;
        }

        /// <summary>The point last picked for the arbitrary flow line (of the point being picked).</summary>
        public void GetFlowArbitraryPos(ref double x, ref double z)
        {
            int i = View.FlowArbitraryType == 3 ? 2 : View.FlowArbitraryType == 2 ? 1 : 0;
            x = View.FlowArbitraryX[i];
            z = View.FlowArbitraryZ[i];
        }

        #endregion

        #region on-curve diagram

        /// <summary>Change kinds of GetDiagChange: 1 mode, 2 selected diagram, 3 set mode, 4 points, 5 curve.</summary>
        private void DiagChanged(int type)
        {
            View.DiagChangeType = type;
            View.DiagChangeKey = View.SelectedDiagK;
            Notify(D_UPDATE._ON_CURV_CHANGED, 0, type);
        }

        public void GetDiagChange(ref int type, ref uint key)
        {
            type = View.DiagChangeType;
            key = View.DiagChangeKey;
        }

        public void SetDiagMode(bool on)
        {
            View.DiagMode = on;
            if (!on) View.DiagSetMode = 0;
        }

        public void ActivateDiagMode() => View.DiagMode = true;

        public bool IsDiagEditMode() => View.DiagEditMode;

        public void SetDiagEditMode(bool edit)
        {
            View.DiagEditMode = edit;
            if (!edit) SetSelectedDiagKey(0);
            DiagChanged(1);
        }

        public uint GetSelectedDiagKey() => View.SelectedDiagK;

        /// <summary>Selects a stored diagram for editing (its values become the edited ones); 0 starts a new one.</summary>
        public void SetSelectedDiagKey(uint key)
        {
            T_OCUV_CS d = Tbl<T_OCUV_CS>().Get(key);
            View.SelectedDiagK = d == null ? 0 : key;
            View.Diag = d ?? new T_OCUV_CS();
            DiagChanged(2);
        }

        public string GetDiagName() => View.Diag.strName;

        /// <summary>False when the name is empty or another diagram has it.</summary>
        public bool SetDiagName(string name)
        {
            View.Diag.strName = name ?? "";
            uint other = Tbl<T_OCUV_CS>().FindByName(View.Diag.strName);
            return View.Diag.strName.Length > 0 && (other == 0 || other == View.SelectedDiagK);
        }

        public int GetDiagType() => View.Diag.nType;

        public bool SetDiagType(int type)
        {
            if (type != 0 && type != 1) return false;
            View.Diag.nType = type;
            return true;
        }

        public void GetDiagPoint1(ref double x, ref double z)
        {
            x = View.Diag.dX1;
            z = View.Diag.dZ1;
        }

        public void GetDiagPoint2(ref double x, ref double z)
        {
            x = View.Diag.dX2;
            z = View.Diag.dZ2;
        }

        public bool SetDiagPoint1(double x, double z)
        {
            View.Diag.dX1 = x;
            View.Diag.dZ1 = z;
            DiagChanged(4);
            return !double.IsNaN(x) && !double.IsNaN(z);
        }

        public bool SetDiagPoint2(double x, double z)
        {
            View.Diag.dX2 = x;
            View.Diag.dZ2 = z;
            DiagChanged(4);
            return !double.IsNaN(x) && !double.IsNaN(z);
        }

        public void ResetDiagPoint()
        {
            View.Diag.dX1 = View.Diag.dZ1 = View.Diag.dX2 = View.Diag.dZ2 = 0;
            DiagChanged(4);
        }

        public uint GetDiagCurvK() => View.Diag.CurvK;
        public int GetDiagDirection() => View.Diag.nDirection;
        public void SetDiagDirection(int direction) => View.Diag.nDirection = direction;
        public int GetDiagDivision() => View.Diag.nDivision;
        public void SetDiagDivision(int division) => View.Diag.nDivision = Math.Max(1, Math.Min(256, division));
        public bool GetUseDiagPreview() => View.DiagUsePreview;
        public void SetUseDiagPreview(bool on) => View.DiagUsePreview = on;
        public void ResetDiagPreview() => Redraw();

        /// <summary>What the next pick in the view sets: 0 nothing, 1 point 1, 2 point 2, 3 the curve (curve diagrams only).</summary>
        public int GetDiagSetMode() => View.DiagSetMode;

        public bool ChangeDiagSetMode(int mode)
        {
            if (mode < 0 || mode > 3 || (mode == 3 && View.Diag.nType != 1)) return false;
            View.DiagSetMode = mode;
            DiagChanged(3);
            return true;
        }

        /// <summary>True when the edited diagram can be stored: a free name, and two distinct points (or a curve).</summary>
        public bool CheckCommitDiag()
        {
            T_OCUV_CS d = View.Diag;
            uint other = Tbl<T_OCUV_CS>().FindByName(d.strName);
            bool named = d.strName.Length > 0 && (other == 0 || (View.DiagEditMode && other == View.SelectedDiagK));
            bool shaped = d.nType == 1 ? d.CurvK != 0 : (d.dX1 != d.dX2 || d.dZ1 != d.dZ2);
            return named && shaped && d.nDivision >= 1;
        }

        /// <summary>Stores the edited diagram: changes the selected one in edit mode, else adds it and selects it.</summary>
        public bool CommitDiag()
        {
            if (!CheckCommitDiag()) return false;
            if (View.DiagEditMode && View.SelectedDiagK != 0)
                return Tbl<T_OCUV_CS>().Modify(View.SelectedDiagK, View.Diag);
            uint key = Tbl<T_OCUV_CS>().Add(View.Diag);
            if (key == 0) return false;
            View.SelectedDiagK = key;
            DiagChanged(2);
            return true;
        }

        /// <summary>
        /// Values of the current contour at the nDivision + 1 points of a stored two-point diagram: a node result
        /// interpolated over the element holding the point, an element result taken from that element. A point
        /// outside the mesh or without a value has lstHasVal false.
        /// </summary>
        public bool GetDiagData(uint key, ON_CURV_DIAG_CS data)
        {
            T_OCUV_CS d = Tbl<T_OCUV_CS>().Get(key);
            uint contour = 0;
            if (d == null || data == null || d.nType != 0 || !GetCurrentContour(ref contour)) return false;
            T_PVTIF_CS pv = Tbl<T_PVTIF_CS>().Get(contour);
            data.lstPointX.Clear();
            data.lstPointZ.Clear();
            data.lstValue.Clear();
            data.lstHasVal.Clear();
            var mesh = new MeshField(Doc);
            int n = Math.Max(1, d.nDivision);
            for (int i = 0; i <= n; i++)
            {
                double x = d.dX1 + (d.dX2 - d.dX1) * i / n, z = d.dZ1 + (d.dZ2 - d.dZ1) * i / n;
                double value;
                bool has = ValueAt(mesh, pv, x, z, out value);
                data.lstPointX.Add(x);
                data.lstPointZ.Add(z);
                data.lstValue.Add(has ? value : 0);
                data.lstHasVal.Add(has);
            }
            return true;
        }

        private static bool ValueAt(MeshField mesh, T_PVTIF_CS pv, double x, double z, out double value)
        {
            value = 0;
            double[] w;
            MeshField.Cell c = mesh.Locate(x, z, out w);
            if (c == null) return false;
            int n = Math.Max(1, pv.nPosCount);
            if (pv.nEntityType != 1)
            {
                int i = pv.aEntityK.IndexOf(c.ElemK);
                if (i < 0 || i * n >= pv.aValue.Count) return false;
                value = pv.aValue[i * n];
                return true;
            }
            for (int k = 0; k < c.NodeK.Length; k++)
            {
                if (w[k] == 0) continue;
                int i = pv.aEntityK.IndexOf(c.NodeK[k]);
                if (i < 0 || i * n >= pv.aValue.Count) return false;
                value += w[k] * pv.aValue[i * n];
            }
            return true;
        }

        #endregion
    }
}
