/*
 * Builds a sample filter from condition types named on the command line, defaulting to Name and
 * Date. It then clones the whole manager and prints the clone's condition tree. Each type yields
 * one top-level condition, and the first of these is inverted. An inverted Or group holding a
 * condition of the first type is then appended and moved up one place. Print recurses into groups,
 * indenting two spaces per level.
 */
using System;
using torneTec.Common.BaseLibraries.LogicalExpressions;
using torneTec.Common.LogicalExpressions;

namespace Example
{
	/// <summary>
	/// Builds an expression from the condition types named on the command line, copies the manager
	/// and prints the copy's tree.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			string[] typeNames = args.Length > 0 ? args : new[] { "Name", "Date" };
			LogicalExpressionManager manager = new LogicalExpressionManager();
			foreach (string typeName in typeNames)
			{
				manager.LogicalConditionTypes.Add(new LogicalConditionType(typeName, typeName + " condition"));
			}

			ILogicalExpression expression = manager.CreateNewExpression("Filter");
			manager.LogicalExpressions.Add(expression);
			manager.CurrentLogicalExpression = expression;

			foreach (string typeName in typeNames)
			{
				expression.LogicalConditions.Add(manager.LogicalConditionTypes.Item(typeName).CreateLogicalCondition());
			}
			expression.LogicalConditions[0].Inverted = true;

			ILogicalConditionGroup group = (ILogicalConditionGroup)manager.LogicalConditionTypes.Item("Group").CreateLogicalCondition();
			group.LogicalOperator = LogicalOperator.Or;
			group.Inverted = true;
			group.LogicalConditions.Add(manager.LogicalConditionTypes.Item(typeNames[0]).CreateLogicalCondition());
			expression.LogicalConditions.Add(group);
			// With the defaults the order becomes Name, Group, Date, so the group lands just
			// before the last top-level condition.
			group.MoveUp();

			LogicalExpressionManager copy = (LogicalExpressionManager)manager.Clone();
			// The copied expression is found by its upper-case name, which works because
			// expression lookup by name ignores case.
			Print(copy.LogicalExpressions.Item(expression.Name.ToUpperInvariant()).LogicalConditions, string.Empty);
		}

		private static void Print(ILogicalConditions logicalConditions, string indent)
		{
			foreach (ILogicalCondition logicalCondition in logicalConditions)
			{
				ILogicalConditionGroup group = logicalCondition as ILogicalConditionGroup;
				string text = group != null ? group.ConditionText : logicalCondition.Type.DisplayName;
				Console.WriteLine("{0}{1}, {2}, inverted: {3}", indent, text, logicalCondition.LogicalOperator, logicalCondition.Inverted);
				if (group != null)
				{
					Print(group.LogicalConditions, indent + "  ");
				}
			}
		}
	}
}
