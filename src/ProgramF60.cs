namespace TelveNo.F60
{
	/// <summary>
	/// program定义,节目管理. 1、频率 2、时间 3、终止方式 4、确认信息 5、动态显示界面
	/// </summary>
	public class ProgramF60 : TELVENOProgram
	{
		/// <summary>
		/// Adds nothing yet and takes all defaults from the base class.
		/// </summary>
		public ProgramF60()
		{}
	}
}
