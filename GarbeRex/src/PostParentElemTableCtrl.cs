/*
 * Parent element control that hosts a tab control and reads the element type from its schema,
 * which must be a PostParentElemTableSchema for the cast to succeed.
 */
using GTS2D_adp;
using gdbAdapter;
using BCGSoft.Controls.TabStrip;
using MLib;
namespace GarbeRex 
{
	public abstract class PostParentElemTableCtrl : PostParentTableCtrl
	{
		public PostParentElemTableCtrl( PostTableSchema schema, TabControlEx tabControl )
			: base( schema, tabControl )
		{
		}

		public uint ElemType
		{
			get { return ( _schema as PostParentElemTableSchema ).ElemType; }
		}
	}
}
