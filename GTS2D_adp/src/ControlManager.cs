/*
 * Keeps references to the main form, the command line and several tree and property window
 * objects. SetAllControl hands them over together and ResetAllControl clears them together. The
 * command and message helpers forward to the command line and do nothing while it is null, which
 * is the case before SetAllControl and after ResetAllControl.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;
using MLib;

namespace GTS2D_adp
{
	public class ControlManager
	{
		private MCommandLine _mainCmdLine = null;
		private object _worksTree = null;
		private object _postTree = null;
		private object _degnTree = null;
		private object _rpotTree = null;
		private object _propWin = null;
		private FormMainBase _formMain = null;

		public FormMainBase FormMain
		{
			get
			{
				return _formMain;
			}
		}

		public ControlManager() {}

		public MCommandLine GetCommandLine()
		{
			return _mainCmdLine;
		}
        public object GetWorkstree()
        {
            return _worksTree;
        }
		/// <summary>
		/// Replaces all seven references at once. Passing null for cmdline turns the forwarding
		/// methods into no-ops.
		/// </summary>
		public void SetAllControl(FormMainBase formMain, MCommandLine cmdline, object wtree, object ptree, object dtree, object rtree, object pwin)
		{
			_formMain = formMain;
			_mainCmdLine = cmdline;
			_worksTree = wtree;
			_postTree = ptree;
			_degnTree = dtree;
			_rpotTree = rtree;
			_propWin = pwin;
		}

		public void ResetAllControl()
		{
			_mainCmdLine = null;
			_worksTree = null;
			_postTree = null;
			_degnTree = null;
			_rpotTree = null;
			_propWin = null;
			_formMain = null;
		}

		/// <summary>
		/// OUTPUT 윈도우에서만 사용.
		/// 왜냐하면 Recent Command 및 Past Command line에 의해 이상되는 현상을 방지하기 위함.
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="initData1"></param>
		/// <param name="initData2"></param>
		public void CommandExecute(string cmd, object initData1, object initData2)
		{
			// With no command line registered, the call is silently ignored rather than throwing.
			if(_mainCmdLine == null)
				return;

			// Recent Command 및 Past Command line에 의해 이상되는 현상을 방지하기 위함.
			_mainCmdLine.SetCommandForcibleExecute(cmd, initData1, initData2);
		}

		public void MessageOut(string cmd)
		{
			if(_mainCmdLine == null)
				return;

			_mainCmdLine.CommandMessageOut(cmd);
		}

		public void ClearMessage()
		{
			if(_mainCmdLine == null)
				return;

			_mainCmdLine.ClearUsertext();
		}
	}
}
