/*
 * Runs an action once after a delay on the dispatcher thread: setTimeout starts an ActionTimer
 * that carries the action, and the shared tick handler stops that timer, invokes the action and
 * then detaches itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Xna.Framework.Media;
using Microsoft.Phone.Controls;
using System.Windows.Threading;

namespace TapTheFrog
{
  public static class UIToolkit
  {
    public static void setTimeout(int milliseconds, Action action)
    {
      ActionTimer timer;
      timer = new ActionTimer();
      timer.Interval = new TimeSpan(0, 0, 0, 0, milliseconds);
      timer.Action = action;
      timer.Tick += new EventHandler(timer_Tick);
      timer.Start();
    }

    private static void timer_Tick(object sender, EventArgs e)
    {
      ActionTimer timer = sender as ActionTimer;
      // Stopping before invoking keeps the timer from ticking again, so each action runs only
      // once.
      timer.Stop();
      timer.Action.Invoke();
      timer.Tick -= new EventHandler(timer_Tick);
    }
  }

  public class ActionTimer : DispatcherTimer
  {
    public Action Action { get; set; }
  }
}
