namespace torneTec.Common.LogicalExpressions
{
	/// <summary>
	/// A condition that holds a nested collection of conditions.
	/// </summary>
	public interface ILogicalConditionGroup : ILogicalCondition
	{
		ILogicalConditions LogicalConditions { get; }
	}
}
