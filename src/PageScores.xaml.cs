/*
 * Phone page code-behind that does nothing beyond building its XAML-declared content in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace TapTheFrog
{
	public partial class PageScores : PhoneApplicationPage
	{
		public PageScores()
		{
			InitializeComponent();
		}
	}
}
