namespace torneTec.Common.LogicalExpressions
{
	/// <summary>
	/// Holds the named expressions, the known condition types and the current expression.
	/// </summary>
	public interface ILogicalExpressionManager
	{
		ILogicalExpression CurrentLogicalExpression { get; set; }

		ILogicalConditionTypes LogicalConditionTypes { get; }

		ILogicalExpressions LogicalExpressions { get; }

		ILogicalConditionType SimpleConditionType { get; set; }

		ILogicalExpression CreateNewExpression(string name);
	}
}
