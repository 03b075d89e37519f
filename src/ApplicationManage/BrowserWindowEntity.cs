/*
 * Pairs one saved page setting with at most one live BrowsForm window. Title, address and position
 * are read from the window while it exists and isn't disposed, and from the setting otherwise.
 * ShowNewWindow creates and shows the window and sets IsActive, which the window's FormClosed
 * handler clears again. CloseWindow, BringToFront and NotifyResumeFromSleep do nothing unless the
 * window exists.
 */
using System.Windows.Forms;

namespace PriveTor.App.WebPageClipper.ApplicationManage
{
  public class BrowserWindowEntity
  {
    public Define.PageSetting PageSetting { get; set; }

    public bool IsActive { get; set; }

    private BrowsForm _manageForm = null;

    //------------------------------------------------------
    public string PageTitle
    {
      get
      {
        if (_manageForm != null && !_manageForm.IsDisposed)
        {
          return _manageForm.ActiveTitle;
        }
        else
        {
          return PageSetting.Title;
        }
      }

    }

    public string PageUrl
    {
      get
      {
        if (_manageForm != null && !_manageForm.IsDisposed)
        {
          return _manageForm.ActiveUrl;
        }
        else
        {
          return PageSetting.Url;
        }
      }
    }

    public int ActivePosTop
    {
      // Like the title and address, position falls back to the saved setting while no window
      // exists, and a new value then only reaches the setting.
      get
      {
        return HasWindow ? _manageForm.Top : PageSetting.WindowPosition.Y;
      }
      set
      {
        if (HasWindow) _manageForm.Top = value;
      }
    }

    public int ActivePosLeft
    {
      get
      {
        return HasWindow ? _manageForm.Left : PageSetting.WindowPosition.X;
      }
      set
      {
        if (HasWindow) _manageForm.Left = value;
      }
    }

    /// <summary>
    /// The same existence check that the title, address and window-action members write out inline.
    /// </summary>
    private bool HasWindow
    {
      get { return _manageForm != null && !_manageForm.IsDisposed; }
    }

    //------------------------------------------------------
    public void ShowNewWindow()
    {
      // The new form replaces any earlier reference, and the previous window is not closed here.
      _manageForm = new BrowsForm(PageSetting);
      // Closing the window by any route, whether the user or CloseWindow, resets IsActive.
      _manageForm.FormClosed += new FormClosedEventHandler((o, e) =>
      {
        IsActive = false;
      });
      _manageForm.Show();

      this.IsActive = true;
    }

    //------------------------------------------------------
    public void CloseWindow()
    {
      if (_manageForm != null && !_manageForm.IsDisposed)
      {
        // Runs before Close and Dispose, while the form can still be used.
        _manageForm.DoTerminate();

        _manageForm.Close();
        _manageForm.Dispose();
      }
    }

    //------------------------------------------------------
    public void BringToFront()
    {
      if (_manageForm != null && !_manageForm.IsDisposed)
      {
        _manageForm.ShowTopMost();
      }
    }

    //------------------------------------------------------
    public void NotifyResumeFromSleep()
    {
      if (_manageForm != null && !_manageForm.IsDisposed)
      {
        // Invoke runs the call on the thread that owns the form and blocks until it finishes.
        _manageForm.Invoke(new MethodInvoker(() =>
        {
          _manageForm.DoResumeFromSleep();
        }));
      }
    }

  }
}
