/*
 * Checks the editor view models built over a manager. It covers where the add command puts a new
 * condition and what it selects, and which condition is selected after a delete. It also checks
 * that move commands reorder model and view model together and stop at the ends, that selection
 * works across nested groups, and that deleting the current expression clears it everywhere.
 */
using System.Linq;
using torneTec.Common.BaseLibraries.LogicalExpressions;
using torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel;
using torneTec.Common.LogicalExpressions;
using Xunit;

namespace BaseLibraries.Tests
{
	public class ViewModelTests
	{
		private readonly LogicalExpressionManager manager = new LogicalExpressionManager();

		private readonly ILogicalExpression expression;

		/// <summary>
		/// Each test gets a manager with Group and Name types and one Filter expression that is
		/// also current, so the view model has a current expression to wrap.
		/// </summary>
		public ViewModelTests()
		{
			this.manager.LogicalConditionTypes.Add(new LogicalConditionType("Name", "Name condition"));
			this.expression = this.manager.CreateNewExpression("Filter");
			this.manager.LogicalExpressions.Add(this.expression);
			this.manager.CurrentLogicalExpression = this.expression;
		}

		/// <summary>
		/// Appends to any condition list, so a test can fill a group's nested list as well as the
		/// top level.
		/// </summary>
		private ILogicalCondition Add(ILogicalConditions conditions, string typeName)
		{
			ILogicalCondition condition = this.manager.LogicalConditionTypes.Item(typeName).CreateLogicalCondition();
			conditions.Add(condition);
			return condition;
		}

		[Fact]
		public void AddConditionGoesIntoTheSelectedGroupOrTheTopLevelAndIsSelected()
		{
			LogicalExpressionManagerViewModel viewModel = new LogicalExpressionManagerViewModel(this.manager);
			// With no condition type selected, adding is disabled.
			Assert.False(viewModel.AddConditionCommand.CanExecute(null));

			// Nothing is selected yet, so the group goes to the top level of both model and view
			// model and becomes the selected condition.
			viewModel.SelectedConditionType = viewModel.LogicalConditionTypes.Single(t => t.DisplayName == "Group");
			viewModel.AddConditionCommand.Execute(null);
			LogicalExpressionViewModel current = viewModel.CurrentLogicalExpression;
			LogicalConditionViewModel group = current.LogicalConditions.Single();
			Assert.Same(this.expression.LogicalConditions.Single(), group.LogicalCondition);
			Assert.Same(group, current.SelectedCondition);

			// With the group selected, the new Name condition goes inside it, leaving one
			// top-level condition, and the nested condition becomes selected.
			viewModel.SelectedConditionType = viewModel.LogicalConditionTypes.Single(t => t.DisplayName == "Name condition");
			viewModel.AddConditionCommand.Execute(null);
			LogicalConditionViewModel nested = group.LogicalConditions.Single();
			Assert.Same(((ILogicalConditionGroup)group.LogicalCondition).LogicalConditions.Single(), nested.LogicalCondition);
			Assert.Single(this.expression.LogicalConditions);
			Assert.Same(nested, current.SelectedCondition);
			Assert.True(nested.IsSelected);

			// Now a plain condition inside the group is selected, and the next one is appended at
			// the top level instead, after the group.
			viewModel.AddConditionCommand.Execute(null);
			Assert.Equal(2, current.LogicalConditions.Count);
			Assert.Same(this.expression.LogicalConditions[1], current.LogicalConditions[1].LogicalCondition);
			Assert.Same(current.LogicalConditions[1], current.SelectedCondition);
		}

		[Fact]
		public void DeleteConditionSelectsThePreviousOrTheNewFirst()
		{
			ILogicalCondition a = this.Add(this.expression.LogicalConditions, "Name");
			ILogicalCondition b = this.Add(this.expression.LogicalConditions, "Name");
			this.Add(this.expression.LogicalConditions, "Name");
			LogicalExpressionViewModel current = new LogicalExpressionManagerViewModel(this.manager).CurrentLogicalExpression;

			// Deleting the last of three removes it from the model and the view list, and
			// selection falls back to the previous condition, b.
			current.SelectedCondition = current.LogicalConditions[2];
			current.DeleteConditionCommand.Execute(null);
			Assert.Equal(new[] { a, b }, this.expression.LogicalConditions);
			Assert.Equal(new[] { a, b }, current.LogicalConditions.Select(c => c.LogicalCondition));
			Assert.Same(b, current.SelectedCondition.LogicalCondition);

			// Deleting the first has no previous condition, so the new first, b, is selected.
			current.SelectedCondition = current.LogicalConditions[0];
			current.DeleteConditionCommand.Execute(null);
			Assert.Equal(new[] { b }, this.expression.LogicalConditions);
			Assert.Same(b, current.SelectedCondition.LogicalCondition);
		}

		[Fact]
		public void MoveCommandsStopAtTheEndsAndMoveModelAndViewModelAlike()
		{
			ILogicalCondition a = this.Add(this.expression.LogicalConditions, "Name");
			ILogicalCondition b = this.Add(this.expression.LogicalConditions, "Name");
			ILogicalCondition c = this.Add(this.expression.LogicalConditions, "Name");
			LogicalExpressionViewModel current = new LogicalExpressionManagerViewModel(this.manager).CurrentLogicalExpression;

			// The first condition cannot move up and the last cannot move down.
			current.SelectedCondition = current.LogicalConditions[0];
			Assert.False(current.MoveUpConditionCommand.CanExecute(null));
			current.SelectedCondition = current.LogicalConditions[2];
			Assert.False(current.MoveDownConditionCommand.CanExecute(null));

			current.SelectedCondition = current.LogicalConditions[1];
			Assert.True(current.MoveUpConditionCommand.CanExecute(null));
			current.MoveUpConditionCommand.Execute(null);
			Assert.Equal(new[] { b, a, c }, this.expression.LogicalConditions);
			Assert.Equal(new[] { b, a, c }, current.LogicalConditions.Select(x => x.LogicalCondition));

			// After the move, index 1 holds a, so moving it down swaps it with c, giving b, c, a.
			current.SelectedCondition = current.LogicalConditions[1];
			Assert.True(current.MoveDownConditionCommand.CanExecute(null));
			current.MoveDownConditionCommand.Execute(null);
			Assert.Equal(new[] { b, c, a }, this.expression.LogicalConditions);
			Assert.Equal(new[] { b, c, a }, current.LogicalConditions.Select(x => x.LogicalCondition));
		}

		[Fact]
		public void SelectedConditionWalksNestedGroups()
		{
			this.Add(this.expression.LogicalConditions, "Name");
			ILogicalConditionGroup group = (ILogicalConditionGroup)this.Add(this.expression.LogicalConditions, "Group");
			this.Add(group.LogicalConditions, "Name");
			LogicalExpressionViewModel current = new LogicalExpressionManagerViewModel(this.manager).CurrentLogicalExpression;
			LogicalConditionViewModel top = current.LogicalConditions[0];
			LogicalConditionViewModel nested = current.LogicalConditions[1].LogicalConditions[0];

			// Setting IsSelected on a view model inside a group updates the expression's
			// SelectedCondition.
			nested.IsSelected = true;
			Assert.Same(nested, current.SelectedCondition);

			// Selecting one condition clears the flag on every other, including the group that
			// holds the selected one.
			current.SelectedCondition = top;
			Assert.False(nested.IsSelected);
			current.SelectedCondition = nested;
			Assert.True(nested.IsSelected);
			Assert.False(top.IsSelected);
			Assert.False(current.LogicalConditions[1].IsSelected);
			Assert.Same(nested, current.SelectedCondition);
		}

		[Fact]
		public void DeleteRemovesTheCurrentExpressionFromManagerAndList()
		{
			this.manager.LogicalExpressions.Add(this.manager.CreateNewExpression("Other"));
			LogicalExpressionManagerViewModel viewModel = new LogicalExpressionManagerViewModel(this.manager);
			// A type is selected so that a disabled add command after the delete can only come
			// from the missing current expression.
			viewModel.SelectedConditionType = viewModel.LogicalConditionTypes.First();

			Assert.True(viewModel.DeleteCommand.CanExecute(null));
			// Deleting the current Filter leaves Other in both lists, with no current expression
			// in either the manager or the view model.
			viewModel.DeleteCommand.Execute(null);

			Assert.Equal(new[] { "Other" }, this.manager.LogicalExpressions.Select(e => e.Name));
			Assert.Equal(new[] { "Other" }, viewModel.LogicalExpressions.Select(e => e.Name));
			Assert.Null(this.manager.CurrentLogicalExpression);
			Assert.Null(viewModel.CurrentLogicalExpression);
			Assert.False(viewModel.AddConditionCommand.CanExecute(null));
		}
	}
}
