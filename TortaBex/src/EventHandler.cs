/*
 * Routes menu command tags to the dialogs and tool windows of the dynamic-analysis modules.
 * OnCommand first asks ExistCommandOnCurModule whether the current project type and module admit
 * commands at all. It then reads the same project/module pair again and picks a form by tag, and
 * for some tags by module as well. Function and load-set editors open modally, and their
 * DialogResult is passed back to the caller. Node-load, boundary, result and output-set windows
 * open modelessly and are found again by their Name, so a second request brings the open window
 * forward instead of creating another.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;

using MLib;

namespace TortaBex
{
    public class EventHandler
    {
        /// <summary>
        /// Offset passed with RIGHT_TOP to SetInitPos for every form opened here; being static
        /// readonly, it stays 23 for the whole run.
        /// </summary>
        public static readonly int MENU_HIGHT = 23;

        /// <summary>
        /// Gate for OnCommand, decided from the current project type and module alone. A Dynamic
        /// project allows commands in any module, and a nonlinear dynamic project allows them only
        /// when the current module is FLIP or LIQCA. Any other project, or a failed
        /// GetCurProjModule call, yields false.
        /// </summary>
        public static bool ExistCommandOnCurModule(string strCommand)
        {
            DBAdapter Adapter = DBAdapter.GetDocPoint();
            Adapter.isConnectDB();

            // Both values are filled through ref by GetCurProjModule; the zero starts are there
            // because C# requires ref arguments to be definitely assigned.
            UInt32 PrjID = 0, curModule = 0;
            if (!Adapter.mainAdapter.GetCurProjModule(ref PrjID, ref curModule))
                return false;

            if (PrjID == (uint)gdbAdapter.D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC)
                return true;

            if (PrjID == (uint)gdbAdapter.D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC)
            {
                if (curModule == (uint)gdbAdapter.D_PRODUCT_MOVING._FLIP)
                    return true;
                if (curModule == (uint)gdbAdapter.D_PRODUCT_MOVING._LIQCA)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the form for a command tag and reports the outcome. It returns None for a null
        /// tag, for a project/module the gate rejects, for an unknown tag, for any modeless window
        /// and for module combinations that match no branch. It returns Cancel only when the
        /// project/module lookup fails, and otherwise the modal form's ShowDialog result. A
        /// non-null key must be a boxed uint, since the (uint) unboxing casts below throw
        /// InvalidCastException for any other boxed type.
        /// </summary>
        public static DialogResult OnCommand(Form Caller, string tag, object key, object initData)
        {
            if (tag == null)
                return DialogResult.None;

            if (!ExistCommandOnCurModule(tag))
                return DialogResult.None;
                
            // The gate above does not hand back PrjID and curModule, so they are read again here
            // for the module-specific branches.
            DBAdapter Adapter = DBAdapter.GetDocPoint();
            Adapter.isConnectDB();
            uint PrjID=0, curModule=0;            
            if (!Adapter.mainAdapter.GetCurProjModule(ref PrjID, ref curModule))
                return DialogResult.Cancel;
            

            // This lookup runs for every command, but only the modeless cases use it. Because each
            // form gets Name = tag, an already open window of that kind is found here and
            // activated rather than duplicated.
            MFormBase frm=MFormBase.FindFormByName(tag);
            switch (tag)
            {
                case "RSFUNCTION":
                    RSFunctionForm rsfunc = new RSFunctionForm();
                    rsfunc.Name = tag;
                    // Every form in this method gets this same placement: anchored RIGHT_TOP, with
                    // the negative frame border width and MENU_HIGHT as offsets.
                    rsfunc.SetInitPos(MFormBaseInitPos.RIGHT_TOP, 
                        -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    return rsfunc.ShowDialog(Caller);

                case "RSLOADSET":
                    RSLoadSetForm rsload = new RSLoadSetForm();
                    rsload.Name = tag;
                    rsload.SetInitPos(MFormBaseInitPos.RIGHT_TOP, 
                        -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    return rsload.ShowDialog(Caller);

                // Only nonlinear dynamic projects in the FLIP or LIQCA module get a form here. A
                // Dynamic project passes the gate but reaches the break, so it gets None.
                case "SEISMICFUNCTION":
                    if (PrjID == (uint)gdbAdapter.D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC)
                    {
                        if (curModule == (uint)gdbAdapter.D_PRODUCT_MOVING._FLIP)
                        {
                            FLIPTHFunctionForm flipThFunc = new FLIPTHFunctionForm();
                            flipThFunc.Name = tag;
                            // SelKey is assigned only for a non-null key; otherwise the form's
                            // SelKey is left untouched.
                            if (key != null) flipThFunc.SelKey = (uint)key;
                            flipThFunc.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                                -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            return flipThFunc.ShowDialog(Caller);
                        }
                        else
                        {
                            if (curModule == (uint)gdbAdapter.D_PRODUCT_MOVING._LIQCA)
                            {
                                THFunctionLiqcaForm liqcaThfunc = new THFunctionLiqcaForm();
                                liqcaThfunc.Name = tag;
                                if (key != null)
                                    liqcaThfunc.SelKey = (uint)key;
                                liqcaThfunc.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                                    -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                                return liqcaThfunc.ShowDialog(Caller);
                            }
                        }
                    }

                    break;

                case "THFUNCTION":
                    THFunctionForm thFunc = new THFunctionForm();
                    thFunc.Name = tag;
                    if (key != null) thFunc.SelKey = (uint)key;
                    thFunc.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                        -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    return thFunc.ShowDialog(Caller);

                case "THLOADSET":
                    THLoadSetForm thLoad = new THLoadSetForm();
                    thLoad.Name = tag;
                    if (key != null) thLoad.SelKey = (uint)key;
                    thLoad.SetInitPos(MFormBaseInitPos.RIGHT_TOP, 
                        -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                    return thLoad.ShowDialog(Caller);

                // Nonlinear dynamic projects choose the FLIP or LIQCA form by module, and any
                // other project that passed the gate, in practice a Dynamic one, gets the generic
                // ground-acceleration form. The break below is reached only when a nonlinear
                // dynamic project's module is neither FLIP nor LIQCA.
                case "GROUNDACCELERATIONLOAD":
                    if (PrjID == (uint)gdbAdapter.D_PGM_MODULE_TYPE._PGM_TYPE_NONLINEAR_DYNAMIC)
                    {
                        if (curModule == (uint)gdbAdapter.D_PRODUCT_MOVING._FLIP)
                        {
                            FLIPGoundAccelerationForm flipAcl = new FLIPGoundAccelerationForm();
                            flipAcl.Name = tag;
                            if (key != null) flipAcl.SelKey = (uint)key;
                            flipAcl.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                                -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                            return flipAcl.ShowDialog(Caller);
                        }
                        else
                        {
                            if (curModule == (uint)gdbAdapter.D_PRODUCT_MOVING._LIQCA)
                            {
                                GoundAccelerationLiqcaForm liqcaAcl = new GoundAccelerationLiqcaForm();
                                liqcaAcl.Name = tag;
                                if (key != null) liqcaAcl.SelKey = (uint)key;
                                liqcaAcl.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                                    -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                                return liqcaAcl.ShowDialog(Caller);
                            }
                        }
                    }
                    else
                    {
                        GoundAccelerationForm al = new GoundAccelerationForm();
                        al.Name = tag;
                        if (key != null) al.SelKey = (uint)key;
                        al.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        return al.ShowDialog(Caller);
                    }

                    break;


                case "DYNAMICNODALLOAD":
                    // The cast to object forces a plain reference null check, bypassing any ==
                    // operator overloaded on MFormBase. Show returns at once, unlike ShowDialog,
                    // so these cases end at break and the method returns None.
                    if ((object)frm == null)
                    {
                        DynamicNodalLoadForm ndl = new DynamicNodalLoadForm();
                        ndl.Name = tag;
                        ndl.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        ndl.Show(Caller);
                    }   
                    else
                        frm.Activate();
                    break;
                case "BOUNDARYELEMENT":
                    if ((object)frm == null)
                    {
                        AutoBoundaryElemForm ele = new AutoBoundaryElemForm();
                        ele.Name = tag;
                        ele.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        ele.Show(Caller);
                    }
                    else
                        frm.Activate();
                    break;
                case "BOUNDARYELEMENT2DLN":
                    if ((object)frm == null)
                    {
                        AutoBoundaryElem2DLNForm ele = new AutoBoundaryElem2DLNForm();
                        ele.Name = tag;              
                        ele.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        ele.Show(Caller);
                    }
                    else
                        frm.Activate();
                    break;
                case "THRESULTFUNCTION":
                    if ((object)frm == null)
                    {
                        THResultFuncForm nod = new THResultFuncForm();
                        nod.Name = tag;
                        nod.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        // This is the only modeless window that takes the optional key, and only
                        // when it is first created. An already open window is just activated, and
                        // its SelKey stays as it was.
                        if(key!=null)
                            nod.SelKey = (uint)key;
                        nod.Show(Caller);
                    }
                    else
                        frm.Activate();
                    break;
                case "THRESULTGRAPH":
                    if ((object)frm == null)
                    {
                        FLIPTHResultGraph ele = null;                        
                        // The Dynamic module's window lists the result functions; FLIP and LIQCA
                        // keep the FLIP graph records.
                        ele = (PrjID == (uint)gdbAdapter.D_PGM_MODULE_TYPE._PGM_TYPE_DYNAMIC) ? new THResultGraph() : new FLIPTHResultGraph();
                        ele.Name = tag;
                        ele.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        ele.Show(Caller);
                    }
                    else
                        frm.Activate();
                    break;
                // The output-set windows: the LIQCA forms in module 3, the FLIP/dynamic ones otherwise.
                case "NODEOUTSET":
                case "ELEMENTOUTSET":
                    // The two tags share one existence check, because frm already holds the form
                    // named after whichever tag arrived.
                    if ((object)frm == null)
                    {
                        MFormBase outSet;
                        if (tag == "NODEOUTSET")
                            outSet = (curModule == (uint)gdbAdapter.D_PRODUCT_MOVING._LIQCA) ? (MFormBase)new NodeOutSetLiqcaForm() : new NodeOutSetForm();
                        else
                            outSet = (curModule == (uint)gdbAdapter.D_PRODUCT_MOVING._LIQCA) ? (MFormBase)new ElemOutsetLiqcaForm() : new ElemOutsetForm();
                        outSet.Name = tag;
                        outSet.SetInitPos(MFormBaseInitPos.RIGHT_TOP,
                            -SystemInformation.FrameBorderSize.Width, MENU_HIGHT, true);
                        outSet.Show(Caller);
                    }
                    else
                        frm.Activate();
                    break;
            }

            // Reached after a modeless window is shown or activated, after module branches that
            // match nothing, and for any tag not listed above.
            return DialogResult.None;
        }
    }
}
