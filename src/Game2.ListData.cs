/*
 * Nests a plain data holder inside the Game2 page, carrying three text values with public getters
 * and setters and no behavior of its own.
 */
namespace TapTheFrog
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using Microsoft.Phone.Tasks;    
    using Microsoft.Phone.Controls;
    using Microsoft.Phone.Shell;

    public partial class Game2 : PhoneApplicationPage
    {
        /* Composite classes */

        public class GetListData
        {
            public string Title { get; set; }
            public string Details { get; set; }
            /// <summary>
            /// Score is kept as a string rather than a number, so any arithmetic or numeric
            /// formatting has to happen outside this class.
            /// </summary>
            public string Score { get; set; }
        }
    }
}
