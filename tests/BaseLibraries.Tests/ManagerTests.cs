using System;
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
			Assert.Equal(1, manager.LogicalConditionTypes.Count);
			Assert.Equal("Group", manager.LogicalConditionTypes[0].Name);
			Assert.Equal("Group", manager.LogicalConditionTypes[0].DisplayName);
			Assert.Empty(new LogicalExpressionManager(false).LogicalConditionTypes);

			ILogicalExpression expression = manager.CreateNewExpression("Filter");
			Assert.Equal("Filter", expression.Name);
			Assert.DoesNotContain(expression, manager.LogicalExpressions);

			ArgumentException error = Assert.Throws<ArgumentException>(() => manager.CreateNewExpression(""));
			Assert.Equal("The name of a new expression must not be null or empty.", error.Message);
		}
	}
}
