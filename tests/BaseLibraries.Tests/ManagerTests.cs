/*
 * Checks the manager's defaults and expression creation, name lookups in both lists, and the rules
 * for renaming an expression.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using torneTec.Common.BaseLibraries.LogicalExpressions;
using torneTec.Common.LogicalExpressions;
using Xunit;

namespace BaseLibraries.Tests
{
	public class ManagerTests
	{
		[Fact]
		public void ManagerHoldsGroupTypeAndCreatesNamedExpressions()
		{
			ILogicalExpressionManager manager = new LogicalExpressionManager();
			// A new manager already holds exactly one type, Group, whose name and display name
			// match; passing false builds a manager with no types.
			Assert.Equal(1, manager.LogicalConditionTypes.Count);
			Assert.Equal("Group", manager.LogicalConditionTypes[0].Name);
			Assert.Equal("Group", manager.LogicalConditionTypes[0].DisplayName);
			Assert.Empty(new LogicalExpressionManager(false).LogicalConditionTypes);

			ILogicalExpression expression = manager.CreateNewExpression("Filter");
			Assert.Equal("Filter", expression.Name);
			// CreateNewExpression only builds the expression; the caller must add it to
			// LogicalExpressions.
			Assert.DoesNotContain(expression, manager.LogicalExpressions);

			// An empty name is refused with an ArgumentException carrying this exact message.
			ArgumentException error = Assert.Throws<ArgumentException>(() => manager.CreateNewExpression(""));
			Assert.Equal("The name of a new expression must not be null or empty.", error.Message);
		}

		[Fact]
		public void ItemFindsExpressionsIgnoringCaseAndTypesByExactName()
		{
			ILogicalExpressionManager manager = new LogicalExpressionManager();
			ILogicalExpression alpha = manager.CreateNewExpression("Alpha");
			ILogicalExpression beta = manager.CreateNewExpression("Beta");
			manager.LogicalExpressions.Add(alpha);
			manager.LogicalExpressions.Add(beta);

			// Expressions are found by name ignoring case or by int position, and an unknown name
			// gives null. Condition types need the exact case, so group finds nothing.
			Assert.Same(beta, manager.LogicalExpressions.Item("bETA"));
			Assert.Same(beta, manager.LogicalExpressions.Item(1));
			Assert.Null(manager.LogicalExpressions.Item("Gamma"));
			Assert.Same(manager.LogicalConditionTypes[0], manager.LogicalConditionTypes.Item("Group"));
			Assert.Null(manager.LogicalConditionTypes.Item("group"));
		}

		[Fact]
		public void RenameChangesOnlyToANewName()
		{
			ILogicalExpression expression = new LogicalExpressionManager().CreateNewExpression("Filter");
			List<string> changes = new List<string>();
			((INotifyPropertyChanged)expression).PropertyChanged += (sender, e) => changes.Add(e.PropertyName);

			// Null, empty and the current name all return false and raise no event; only a real
			// change returns true and raises Name once.
			Assert.False(expression.Rename(null));
			Assert.False(expression.Rename(string.Empty));
			Assert.False(expression.Rename("Filter"));
			Assert.Empty(changes);

			Assert.True(expression.Rename("Other"));
			Assert.Equal("Other", expression.Name);
			Assert.Equal(new[] { "Name" }, changes);
		}
	}
}
