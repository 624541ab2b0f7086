using System.Collections;
using System.Collections.Generic;
namespace torneTec.Common.LogicalExpressions
{
	/// <summary>
	/// List of condition types, looked up by name or by position.
	/// </summary>
	public interface ILogicalConditionTypes : IList<ILogicalConditionType>
	{
		ILogicalConditionType Item(object index);

		new IEnumerator GetEnumerator();
	}
}
