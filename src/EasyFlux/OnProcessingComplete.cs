/*
 * Declares a parameterless void callback type, visible only within this assembly.
 */
using System.Timers;

namespace EasyFlux
{
  internal delegate void OnProcessingComplete();

}
