/*
 * Phone page code-behind whose constructor only builds the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace TapTheFrog
{
	public partial class PageLoading : PhoneApplicationPage
	{
		public PageLoading()
		{
			InitializeComponent();
		}
	}
}
