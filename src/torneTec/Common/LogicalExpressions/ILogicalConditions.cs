using System.Collections;
using System.Collections.Generic;
namespace torneTec.Common.LogicalExpressions
{
	/// <summary>
	/// Ordered list of conditions whose items can be moved up and down.
	/// </summary>
	public interface ILogicalConditions : IList<ILogicalCondition>
	{
		ILogicalCondition Item(int index);

		void MoveDown(ILogicalCondition logicalCondition);

		void MoveUp(ILogicalCondition logicalCondition);

		new IEnumerator GetEnumerator();
	}
}
