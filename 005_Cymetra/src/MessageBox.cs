/*
 * Builds and shows Android alert dialogs on top of an AlertDialog.Builder created against
 * App.Current. The constructor sets the title, message and alert icon. When a cancel title is
 * given, it also adds a negative button that reports -1, and AddButton sets a positive button that
 * reports 1. Show stores the callback that those buttons invoke, so results reach the caller only
 * for dialogs shown through Show. The static Alert, Confirm and Prompt helpers chain these steps
 * and turn the integer result into a bool, and Prompt also reads text from an attached EditText.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using System;
using Android.Widget;

namespace Cymetra
{
  /// <summary>
  /// MessageBox.
  /// </summary>
  public class MessageBox: Disposable
  {
    private string _cancelButtonTitle;
    private string _text;
    private AlertDialog.Builder _box;
    private Action<int> _callback;

    /// <summary>
    /// Initializes a new instance of the <see cref="Cymetra.MessageBox"/> class.
    /// </summary>
    /// <param name="title">Title of MessageBox</param>
    /// <param name="message">Message of MessageBox</param>
    public MessageBox(string title, string message): this(title, message, null)
    {
    }

    public MessageBox(string title, string message, string cancelButtonTitle)
    {
      _cancelButtonTitle = cancelButtonTitle;
      _box = new AlertDialog.Builder(App.Current);
      _box.SetTitle(title);
      _box.SetMessage(message);
      _box.SetIcon(Android.Resource.Drawable.IcDialogAlert);
      // A null or blank cancel title, as with the two-argument constructor, leaves the dialog with
      // no negative button.
      if (!string.IsNullOrWhiteSpace(_cancelButtonTitle))
      {
        _box.SetCancelable(true);
        _box.SetNegativeButton(_cancelButtonTitle, delegate
          { 
            if (_callback != null)
              _callback(-1);
          });
      }
    }

    public string Text
    {
      get { return _text; }
    }

    public PromptStyle PromptStyle
    {
      get
      {
        return PromptStyle.PlainText;
      }
      set
      {
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        _box.Dispose();
      }
      base.Dispose(disposing);
    }

    public void AddButton(string caption)
    {
      // The builder keeps a single positive button, so each call replaces the previous one and the
      // last caption wins.
      _box.SetPositiveButton(caption, delegate
        { 
          if (_callback != null)
            _callback(1);
        });
    }

    public void Show(Action<int> callback)
    {
      // The button delegates read _callback only when a button is pressed, so storing it here
      // before showing is enough for them to reach it.
      _callback = callback;
      try
      {
        _box.Show();
      }
      catch (Exception)
      {
        
      }
    }

    public static void Alert(string title, string message, Action<int> callback = null)
    {
      var box = new MessageBox(title, message);
      box.AddButton("OK");     
      box.Show(callback);
    }

    public static void Confirm(string title, string message, string cancelButtonTitle, string okButtonTitle, Action<bool> callback = null)
    {
      var box = new MessageBox(title, message, cancelButtonTitle);
      box.AddButton(okButtonTitle);                 
      // Any result other than -1 counts as confirmation, so the positive button's 1 maps to true
      // and the cancel button's -1 maps to false.
      box.Show((ret) => { if (callback != null) callback(ret == -1 ? false : true); });
    }

    public static void Confirm(string title, string message, Action<bool> callback = null)
    {
      Confirm(title, message, "No", "Yes", callback);
    }

    public static void Prompt(string title, string message, PromptStyle promptStyle, string cancelButtonTitle, Action<bool, string> callback = null)
    {
      var box = new MessageBox(title, message, cancelButtonTitle);
      box.PromptStyle = promptStyle;
      var input = new EditText(App.Current);
      box._box.SetView(input);
      box.AddButton("OK");                 
      // The input's text is copied when either button is pressed, so Text and the callback get the
      // entry even when the prompt is cancelled.
      box.Show((ret) => { box._text = input.Text; if (callback != null) callback(ret == -1 ? false : true, box.Text); });
    }

    public static void Prompt(string title, string message, PromptStyle promptStyle, Action<bool, string> callback = null)
    {
      Prompt(title, message, promptStyle, "Cancel", callback);
    }

    public static void Prompt(string title, string message, Action<bool, string> callback = null)
    {
      Prompt(title, message, PromptStyle.PlainText, "Cancel", callback);
    }
  }
}
