/*
 * Carries event data: a drive string, empty by default, and two public flags, Cancel and
 * HookQueryRemove, both starting false.
 */
using System;

namespace Dolinay
{
  public class DriveDetectorEventArgs : System.EventArgs
  {
    public bool Cancel;
    public string Drive;
    public bool HookQueryRemove;

    public DriveDetectorEventArgs()    : base()
    {
      this.Cancel = false;
      this.Drive = "";
      this.HookQueryRemove = false;
    }
  }
}
