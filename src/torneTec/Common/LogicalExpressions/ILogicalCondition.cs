using System.Drawing;
namespace torneTec.Common.LogicalExpressions
{
	/// <summary>
	/// A single condition with an enabled flag, inversion and a logical operator.
	/// </summary>
	public interface ILogicalCondition
	{
		string ConditionText { get; }

		bool Enabled { get; set; }

		Icon Icon { get; }

		bool Inverted { get; set; }

		LogicalOperator LogicalOperator { get; set; }

		ILogicalConditionType Type { get; set; }

		ILogicalConditions ParentCollection { get; }

		void MoveDown();

		void MoveUp();

		void Remove();
	}
}
