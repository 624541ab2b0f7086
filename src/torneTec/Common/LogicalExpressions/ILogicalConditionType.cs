/*
 * Names a kind of condition and builds new conditions of that kind.
 */
using System.Drawing;
namespace torneTec.Common.LogicalExpressions
{
	public interface ILogicalConditionType
	{
		string DisplayName { get; }

		Icon Icon { get; }

		string Name { get; }

		ILogicalCondition CreateLogicalCondition();
	}
}
