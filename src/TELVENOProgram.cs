/*
 * Empty abstract base with a nested abstract ProgramElement that only subclasses can construct.
 */
using System.Windows.Forms;


namespace TelveNo.F60
{
	public abstract class TELVENOProgram
	{
		public abstract class ProgramElement
		{
			protected ProgramElement()
			{}
		}
	}
}
