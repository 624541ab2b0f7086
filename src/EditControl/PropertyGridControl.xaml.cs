using System.Windows;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl
{
    /// <summary>
    /// Interaction logic for PropertyGridControl.xaml
    /// </summary>
    public partial class PropertyGridControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridControl"/> class.
        /// </summary>
        public PropertyGridControl()
        {
            InitializeComponent();

            // The grid is hidden behind a WindowsFormsHost; its header row is turned off so only
            // the property rows are shown.
            if (propertyGrid != null)
            {
                propertyGrid.HeaderVisible = false;
            }
        }

        private static void OnSelectedObjectChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            PropertyGridControl propGridControl = source as PropertyGridControl;

            if (propGridControl != null)
            {
                // Refresh redraws the grid even when the same object instance is assigned again. A
                // null selection clears the grid.
                propGridControl.propertyGrid.SelectedObject = e.NewValue;
                propGridControl.propertyGrid.Refresh();
            }
        }

        /// <summary>
        /// List of <see cref="DependencyProperty"/> fields
        /// </summary>
        public static readonly DependencyProperty SelectedObjectProperty =
            DependencyProperty.Register(
                name: "SelectedObject",
                propertyType: typeof(object),
                ownerType: typeof(PropertyGridControl),
                typeMetadata: new PropertyMetadata(
                                null,
                                OnSelectedObjectChanged));

        /// <summary>
        /// Gets or sets the object shown in the property grid.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                return GetValue(SelectedObjectProperty);
            }

            set
            {
                SetValue(SelectedObjectProperty, value);
            }
        }
    }
}
