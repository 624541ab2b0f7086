namespace torneTec.Common.LogicalExpressions
{
	/// <summary>
	/// Joins a condition to the one before it; a new condition starts with And.
	/// </summary>
	public enum LogicalOperator
	{
		And,
		Or
	}
}
