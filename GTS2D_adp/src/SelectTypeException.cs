/*
 * Two exception types that add nothing to System.Exception and differ only by type.
 */
using System;

namespace GTS2D_adp
{
	public class SelectTypeException : System.Exception
	{
		public SelectTypeException()
		{
		}
	}

	public class SelectModeException : System.Exception
	{
		public SelectModeException()
		{
		}
	}
}
