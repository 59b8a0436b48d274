/*
 * Keeps track of the application's views: one modeling view, one 3D view, and lists of design,
 * chart and post views that callers register and unregister. GetActive reports the first active
 * view, checking the modeling view, then design views, then post views; chart and 3D views are not
 * consulted. A static helper derives base font, line and axis sizes from a length converted into
 * the current unit system.
 */
using System.Collections.Generic;

namespace GTS2D_adp
{
    public class ViewManager
    {
	// 그림 그릴 View들을 Multi화 시킨다.
        ViewBase _modelingView;
        public ViewBase ModelingView
        {
            get { return _modelingView; }
            set { _modelingView = value; }
        }

        ViewBase _3dmodelView;
        public ViewBase TDModelView
        {
            get { return _3dmodelView; }
            set { _3dmodelView = value; }
        }

        List<ViewBase> _aDesignView = new List<ViewBase>(); //그림을 그릴 view
        public List<ViewBase> ADesignView
        {
            get { return _aDesignView; }
            set { _aDesignView = value; }
        }

        List<ViewBase> _aChartView = new List<ViewBase>(); //차트를 다루는 view
        public List<ViewBase> AChartView
        {
            get { return _aChartView; }
            set { _aChartView = value; }
        }

        List<ViewBase> _aPostView = new List<ViewBase>();
        public List<ViewBase> APostView
        {
            get { return _aPostView; }
            set { _aPostView = value; }
        }

        public ViewManager()
        {
            // Starts with no single views and empty lists.
            ModelingView = TDModelView = null;
            ADesignView.Clear();
            AChartView.Clear();
            APostView.Clear();
        }

        // 모델링 뷰 관리: 하나의 모델링 뷰만 허용함.
        public void RegistryModelView(ViewBase model)
        {
            // Registering replaces any earlier modeling view.
            ModelingView = model;
        }

        public void UnRegistryModelView()
        {
            ModelingView = null;
        }

        public void ModeChange(NotifyObjType type, NotifyObjGeomType geomType)
        {
            // Mode changes go only to the modeling view and are dropped when none is registered.
            if (ModelingView == null) return;

            ModelingView.notifyObj(type, geomType);
            
        }
        public void Registry3DModelView(ViewBase model3D)
        {
            TDModelView = model3D;
        }

        public void UnRegistry3DModelView()
        {
            TDModelView = null;
        }

        public void RegistryChartView(ViewBase design)
        {
            // Lists accept the same view more than once; Remove drops only the first match and
            // ignores views that are not present.
            AChartView.Add(design);
        }

        public void UnregistryChartView(ViewBase design)
        {
            AChartView.Remove(design);
        }

        public void RegistryDesignView(ViewBase design)
        {
            ADesignView.Add(design);
        }

        public void UnregistryDesignView(ViewBase design)
        {
            ADesignView.Remove(design);
        }

        public void RegistryPostView(ViewBase post)
        {
            APostView.Add(post);
        }

        public void UnregistryPostView(ViewBase post)
        {
            APostView.Remove(post);
        }

        public ViewBase GetActive()
        {
            // An active modeling view wins over any active design or post view.
            if (ModelingView != null && ModelingView.IsActiveView()) return ModelingView;

            foreach (ViewBase designView in ADesignView)
            {
                if (designView.IsActiveView()) return designView;
            }

            foreach (ViewBase postView in APostView)
            {
                if (postView.IsActiveView()) return postView;
            }

            // Null when no checked view is active.
            return null;
        }

        //iViewType 1:base, 2:composite, ...
        public static void GetFoundationViewBaseSize(int nViewType, ref double dFontSize, ref double dLineSize, ref double dAxisLength)
        {
            DBAdapter pDoc = DBAdapter.GetDocPoint();
            // With no database connection, the ref arguments keep their incoming values.
            if (pDoc.isConnectDB() == false) return;

            // The length is given with force index N and length index M before conversion to the
            // current unit; view type 1 uses 1.0, type 2 uses 2.0 and any other type 0.1.
            gdbAdapter.D_UNIT_INDEX indexs = new gdbAdapter.D_UNIT_INDEX();
            indexs.nBase_Force = gdbAdapter.D_UNITSYS_FORCE._INDEX_N;
            indexs.nBase_Length = gdbAdapter.D_UNITSYS_LENGTH._INDEX_M;

            if (nViewType == 1)
                dAxisLength = pDoc.mainAdapter.ConvertTgtUnitData2CurUnit(indexs, gdbAdapter.D_UNITSYS._LENGTH, 1.0);
            else if (nViewType == 2)
                dAxisLength = pDoc.mainAdapter.ConvertTgtUnitData2CurUnit(indexs, gdbAdapter.D_UNITSYS._LENGTH, 2.0);
            else
                dAxisLength = pDoc.mainAdapter.ConvertTgtUnitData2CurUnit(indexs, gdbAdapter.D_UNITSYS._LENGTH, 0.1);

            // Font and line sizes scale with the axis length: an axis of 1.0 gives a font size of
            // 0.25 and a line size of 0.05.
            dFontSize = dAxisLength / 4.0;
            dLineSize = dAxisLength / 20.0;
        }
    }
}
