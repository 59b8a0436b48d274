/*
 * Abstract base for node result controls bound to a grid component; it adds nothing beyond the
 * PostTableCtrl constructor.
 */
using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;
using MLib;
namespace GarbeRex
{
	public abstract class PostNodeTableCtrl : PostTableCtrl
	{
		public PostNodeTableCtrl( PostTableSchema schema, NORBEVIAGridPostComponent table )
			: base( schema, table )
		{
		}
	}
}
