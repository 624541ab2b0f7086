/*
 * Chooses the item style the same way the template selector chooses templates: a condition view
 * model flagged IsGroup gets the group style. Everything else, null and foreign types included,
 * gets the plain condition style.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;

using torneTec.Common.BaseLibraries.LogicalExpressions.EditControl.ViewModel;


namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl
{
    class LogicalConditionStyleSelector : StyleSelector
    {
        public Style LogicalConditionStyle { get; set; }

        public Style LogicalConditionGroupStyle { get; set; }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            Style style = LogicalConditionStyle;

            LogicalConditionViewModel baseElement = item as LogicalConditionViewModel;

            if (baseElement != null)
            {
                if (baseElement.IsGroup)
                {
                    style = LogicalConditionGroupStyle;
                }
            }

            return style;
        }
    }
}
