/*
 * Process-wide switch between design time and run time. It starts in design mode, and each setter
 * sets its own flag and the other to the opposite, so the two never agree.
 */
namespace GTS2D_adp
{
	public static class ProgramGlobal
	{
		#region Data
		private static bool inRunTime = false;
		private static bool inDesignTime = true;
		#endregion

		#region Property

		public static bool InRunTime
		{
			get
			{
				return inRunTime;
			}
			set
			{
				inRunTime = value;
				inDesignTime = !value;
			}
		}
		public static bool InDesignTime
		{
			get
			{
				return inDesignTime;
			}
			set
			{
				inDesignTime = value;
				inRunTime = !value;
			}
		}

		#endregion
	}
}
