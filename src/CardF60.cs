namespace TelveNo.F60
{
	/// <summary>
	/// HW led controller interface class,LED相关的工具函数,To LED unit edit,about board hardware(time or count,unit max num...)
	/// </summary>
	public class  CardF60: TELVENOCard
	{
		/// <summary>
		/// Adds nothing yet and takes all defaults from the base class.
		/// </summary>
		public CardF60() :base()
		{
		}
	}
}
