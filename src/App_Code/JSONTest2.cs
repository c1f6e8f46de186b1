/*
 * Sample object: with OnlyMarkedFields.On, only the marked Id field is emitted.
 */
using JSON;

namespace JSONTestGUI
{
	public class JSONTest2
	{
		[Marked]
		public int Id = 1 ;
		public int Number = 2 ;
	}
}
