using System.Collections;
using System.Collections.Generic;
namespace torneTec.Common.LogicalExpressions
{
	/// <summary>
	/// List of expressions, looked up by name or by position.
	/// </summary>
	public interface ILogicalExpressions : IList<ILogicalExpression>
	{
		ILogicalExpression Item(object index);

		new IEnumerator GetEnumerator();
	}
}
