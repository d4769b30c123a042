/*
 * Empty class with only a parameterless constructor and no members.
 */
namespace PipeLine
{
	public class MunicipalPlaceholder
	{
		public MunicipalPlaceholder(){}
	}
}
