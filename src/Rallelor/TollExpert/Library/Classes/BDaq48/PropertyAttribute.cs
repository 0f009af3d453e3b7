/*
 * Property access flags, where ReadOnly and Modal are zero aliases.
 */
using System;

namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
  [Flags]
  public enum PropertyAttribute
  {
    ReadOnly = 0,
    Writable = 1,
    Modal = 0,
    Nature = 2,
  }
}
